// Stand-in for the passengers' animation script, which comes with a character asset and is not part of
// this code: Walk and Stay only switch the animation that it plays.
using UnityEngine;

public class Actions : MonoBehaviour {
	public string playing;

	public virtual void Walk () {
		playing = "Walk";
	}

	public virtual void Stay () {
		playing = "Stay";
	}
}
