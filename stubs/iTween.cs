// Stand-in for iTween, the tweening library that MoveToBus calls, which no registry here serves: a small
// working replacement written from its callers here, with only Hash and a linear MoveTo.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from, to;
	float start, time;
	string oncomplete;
	GameObject oncompletetarget;

	// Pairs each key with the value after it.
	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	// Moves target from where it stands to "position" over "time" seconds, then sends "oncomplete"
	// to "oncompletetarget".
	public static void MoveTo (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.from = target.transform.position;
		tween.to = (Vector3)args["position"];
		tween.time = (float)args["time"];
		tween.start = Time.time;
		tween.oncomplete = (string)args["oncomplete"];
		tween.oncompletetarget = (GameObject)args["oncompletetarget"];
	}

	public virtual void Update () {
		bool done = Time.time >= start + time;
		transform.position = done ? to : from + (to - from) * ((Time.time - start) / time);
		if (done) {
			gameObject.components.Remove (this);
			if (oncompletetarget)
				oncompletetarget.SendMessage (oncomplete, null);
		}
	}
}
