/*
 * Checks the scene's scripts end to end. Each test sets PlayerPrefs, builds objects through Scene
 * or AddComponent, advances the shared static clock with Engine.Run, then asserts on positions,
 * angles, timer text or steering values. Engine state is static, so the constructor resets it
 * before every test.
 */
using System;
using UnityEngine;
using Xunit;

// The scene is static, so these run one at a time, each from an empty scene.
public class SceneTests {

	public SceneTests () {
		// Clears objects, pending Invoke calls, PlayerPrefs, Time.time and timeScale; without it,
		// GameObject.Find could hit a previous test's objects, and the timer test's timeScale of 0
		// would carry over.
		Engine.Clear ();
	}

	[Fact]
	public void BusesStandOnTheChosenRoutesSpots () {
		PlayerPrefs.SetInt ("Route", 2);
		PlayerPrefs.SetInt ("Bus", 1);
		BusesController controller = Scene.Buses ();
		// One 0.02 s frame is enough, since Start and then Update both run on the first frame.
		Engine.Run (0.02f);
		for (int i = 0; i < 4; i++) {
			Assert.Equal (controller.Route2PosArr[i].position, controller.Buses[i].transform.position);
			Assert.Equal (controller.Route2PosArr[i].eulerAngles.y, controller.Buses[i].transform.eulerAngles.y);
		}
		Assert.Equal (controller.Route2PosArr[1].position, ((GamePlay)controller.Buses[1].GetComponent (typeof(GamePlay))).lastPosition);
	}

	[Fact]
	public void OtherRoutesUseTheirOwnSpotsAndOutOfRangeUsesRoute0 () {
		// No route 7 exists, and the test expects route 0's spots.
		PlayerPrefs.SetInt ("Route", 7);
		BusesController controller = Scene.Buses ();
		Engine.Run (0.02f);
		Assert.Equal (controller.Route0PosArr[3].position, controller.Buses[3].transform.position);

		Engine.Clear ();
		PlayerPrefs.SetInt ("Route", 1);
		controller = Scene.Buses ();
		// With route 0 cut to one spot, bus 3 standing on route 1's fourth spot can only come from
		// route 1's array.
		controller.Route0PosArr = new[] { controller.Route0PosArr[0] };
		Engine.Run (0.02f);
		Assert.Equal (controller.Route1PosArr[3].position, controller.Buses[3].transform.position);
	}

	[Fact]
	public void CameraFollowsTheChosenBusFromBehindAndAbove () {
		PlayerPrefs.SetInt ("Route", 0);
		PlayerPrefs.SetInt ("Bus", 2);
		BusesController controller = Scene.Buses ();
		CamSmoothFollow cam = new GameObject ("Main Camera").AddComponent<CamSmoothFollow> ();
		// The camera starts on bus 0, and the test expects it to switch to the chosen bus 2 within
		// five frames.
		cam.target = controller.Buses[0].transform;
		Engine.Run (0.1f);
		Transform bus = controller.Buses[2].transform;
		Assert.Same (bus, cam.target);
		Assert.InRange (cam.transform.position.y, 0.1f, bus.position.y + 4);
		Engine.Run (10);
		Vector3 back = bus.position - cam.transform.position;
		// Once settled, the camera should sit 10 units back horizontally and 5 up, looking along
		// the bus's heading.
		Assert.Equal (10, Math.Sqrt (back.x * back.x + back.z * back.z), 2);
		Assert.Equal (-5, back.y, 2);
		Assert.Equal (bus.eulerAngles.y, Math.Atan2 (back.x, back.z) * 180 / Math.PI, 1);
	}

	[Fact]
	public void CameraWithoutTargetStaysPut () {
		CamSmoothFollow cam = new GameObject ("Main Camera").AddComponent<CamSmoothFollow> ();
		cam.transform.position = new Vector3 (1, 2, 3);
		Engine.Run (1);
		Assert.Equal (new Vector3 (1, 2, 3), cam.transform.position);
	}

	[Fact]
	public void TimerCountsDownFromAwakeAndShowsZeroInFreeMode () {
		// At timeScale 0, each frame's deltaTime is 0, so Time.time does not move over these 124
		// frames.
		Time.timeScale = 0;
		GameTimer timer = new GameObject ("Timer").AddComponent<GameTimer> ();
		Engine.Run (12.4f, 0.1f);
		Assert.Equal ("00:32", timer.text);
		// FreeMode is set after the timer has started, yet one more frame is expected to show
		// zero.
		PlayerPrefs.SetInt ("FreeMode", 1);
		Engine.Run (0.1f);
		Assert.Equal ("00:00", timer.text);
	}

	[Fact]
	public void HeldArrowEasesSteeringToItsValueAndReleaseZeroesIt () {
		InputController input = new GameObject ("InputController").AddComponent<InputController> ();
		ArrowControl right = Scene.Arrow (input.gameObject, 1);
		right.ButtonPressed ();
		Engine.Run (0.5f);
		// Half the 1 s ease gives 0.5. Release zeroes the value at once, with no frame run.
		Assert.Equal (0.5f, input.horizontalInput, 3);
		Engine.Run (1);
		Assert.Equal (1, input.horizontalInput);
		right.ButtonReleased ();
		Assert.Equal (0, input.horizontalInput);

		ArrowControl left = Scene.Arrow (input.gameObject, -1);
		left.ButtonPressed ();
		Engine.Run (1.5f);
		Assert.Equal (-1, input.horizontalInput);
	}

	[Fact]
	public void PassengersWalkIntoTheBusAtADropStopAndBackToTheStation () {
		MoveToBus stop = Scene.Stop (true);
		Actions people = (Actions)stop.People.GetComponent (typeof(Actions));
		Engine.Run (stop.movingTowardBusSpeed / 2);
		Assert.Equal ("Walk", people.playing);
		// At half the walk time, x is halfway from the station (50) to the bus point (56), because
		// MoveTo is linear.
		Assert.Equal (53, people.transform.position.x, 0.1);
		Engine.Run (stop.movingTowardBusSpeed / 2 + 0.1f);
		Assert.False (people.gameObject.activeSelf);
		Assert.Equal (stop.BusPoint.transform.position, people.transform.position);

		stop.isBusStopAtPoint = true;
		Engine.Run (stop.movingTowardStationSpeed + 0.1f);
		Assert.True (people.gameObject.activeSelf);
		Assert.Equal (stop.StationPoint.transform.position, people.transform.position);
		Assert.Equal ("Stay", people.playing);
		Assert.Equal (90, people.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void PassengersAtAPickStopWaitForTheBus () {
		MoveToBus stop = Scene.Stop (false);
		// At a pick stop, the passengers stay put until isBusReachedAtPoint is set.
		Engine.Run (20);
		Assert.Equal (stop.StationPoint.transform.position, stop.People.transform.position);
		stop.isBusReachedAtPoint = true;
		Engine.Run (stop.movingTowardBusSpeed + 0.1f);
		Assert.False (stop.People.activeSelf);
	}
}
