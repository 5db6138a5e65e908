// Does the engine's part for one scene: each argument is a PlayerPrefs value (Key=Value). It sets the
// scene up as the Inspector would, runs its frames and prints what each script produced.
using System;
using UnityEngine;

foreach (string arg in args)
	PlayerPrefs.SetInt (arg.Split ('=')[0], int.Parse (arg.Split ('=')[1]));

BusesController controller = Scene.Buses ();
CamSmoothFollow cam = new GameObject ("Main Camera").AddComponent<CamSmoothFollow> ();
cam.target = controller.Buses[0].transform;
GameTimer timer = new GameObject ("Timer").AddComponent<GameTimer> ();
InputController input = new GameObject ("InputController").AddComponent<InputController> ();
ArrowControl right = Scene.Arrow (input.gameObject, 1), left = Scene.Arrow (input.gameObject, -1);
MoveToBus stop = Scene.Stop (true);

Engine.Run (0.02f);
foreach (GameObject bus in controller.Buses)
	Console.WriteLine ("{0} stands at {1}, turned {2}", bus.name, bus.transform.position, bus.transform.eulerAngles);
Console.WriteLine ("Bus {0}'s lastPosition: {1}", GameConstants.GetBus (), ((GamePlay)controller.Buses[GameConstants.GetBus ()].GetComponent (typeof(GamePlay))).lastPosition);

foreach (ArrowControl arrow in new[] { right, left }) {
	arrow.ButtonPressed ();
	Engine.Run (0.5f);
	Console.Write ("Arrow {0}: held 0.5 s, steering {1:F2}", arrow.DestinValue, input.horizontalInput);
	Engine.Run (1);
	Console.Write ("; held 1.5 s, {0}", input.horizontalInput);
	arrow.ButtonReleased ();
	Console.WriteLine ("; released, {0}", input.horizontalInput);
}

Actions people = (Actions)stop.People.GetComponent (typeof(Actions));
Engine.Run (stop.movingTowardBusSpeed + 1);
Console.WriteLine ("Passengers at {0}, active {1}, playing {2} (bus point {3})", people.transform.position, people.gameObject.activeSelf, people.playing, stop.BusPoint.transform.position);
stop.isBusStopAtPoint = true;
Engine.Run (stop.movingTowardStationSpeed + 1);
Console.WriteLine ("Passengers at {0}, active {1}, playing {2} (station {3})", people.transform.position, people.gameObject.activeSelf, people.playing, stop.StationPoint.transform.position);

Vector3 back = cam.target.position - cam.transform.position;
Console.WriteLine ("Camera follows {0} from {1}: {2:F2} back, {3:F2} up", cam.target.name, cam.transform.position, Math.Sqrt (back.x * back.x + back.z * back.z), -back.y);
Console.WriteLine ("Timer after {0:F2} s: {1}", Time.time, timer.text);

// The scene's objects, placed as the Inspector would.
public static class Scene {

	// Four buses, each with a GamePlay and named Com0 to Com3 (each stands for its own centre-of-mass
	// object), and a BusesController holding four spots on each of four routes.
	public static BusesController Buses () {
		BusesController controller = new GameObject ("BusesController").AddComponent<BusesController> ();
		controller.Buses = new GameObject[4];
		Transform[][] routes = new Transform[4][];
		for (int r = 0; r < 4; r++) {
			routes[r] = new Transform[4];
			for (int i = 0; i < 4; i++) {
				routes[r][i] = new GameObject ("Route" + r + "Spot" + i).transform;
				routes[r][i].position = new Vector3 (100 * r + 10 * i, r, 20 * i);
				routes[r][i].rotation = Quaternion.Euler (0, 90 * r + 15 * i, 0);
			}
			controller.Buses[r] = new GameObject ("Com" + r);
			controller.Buses[r].AddComponent<GamePlay> ();
		}
		controller.Route0PosArr = routes[0];
		controller.Route1PosArr = routes[1];
		controller.Route2PosArr = routes[2];
		controller.Route3PosArr = routes[3];
		return controller;
	}

	public static ArrowControl Arrow (GameObject input, float destinValue) {
		ArrowControl arrow = new GameObject ("Arrow" + destinValue).AddComponent<ArrowControl> ();
		arrow.InputController = input;
		arrow.DestinValue = destinValue;
		return arrow;
	}

	// A bus stop with its passengers (playing Actions) at the station and the bus point 6 units away.
	public static MoveToBus Stop (bool isDrop) {
		MoveToBus stop = new GameObject ("BusStop").AddComponent<MoveToBus> ();
		stop.BusInfoController = stop.gameObject.AddComponent<BusInfo> ();
		stop.BusInfoController.isDrop = isDrop;
		stop.StationPoint = new GameObject ("StationPoint");
		stop.StationPoint.transform.position = new Vector3 (50, 0, 50);
		stop.BusPoint = new GameObject ("BusPoint");
		stop.BusPoint.transform.position = new Vector3 (56, 0, 50);
		stop.People = new GameObject ("People");
		stop.People.transform.position = stop.StationPoint.transform.position;
		stop.People.AddComponent<Actions> ();
		return stop;
	}
}
