/*
 * Plays opening.mp4 full screen on start; any input cancels it.
 */
using UnityEngine;

public class CalneniaOpeningControl : MonoBehaviour {
	
	void Start () {
        Handheld.PlayFullScreenMovie("opening.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
	}
}
