/*
 * Plays the intro movie full screen, which the user can skip with input, then loads PreloadScene.
 */
using UnityEngine;

public class StartAnimation : MonoBehaviour {

    private float timeUpdate;
    private bool isPlayStart = false;
    private float timeInterval = 1.1f;

    private void Start()
    {
        Handheld.PlayFullScreenMovie("StartAnimation.mp4",
            Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.Fill);
        Application.LoadLevel("PreloadScene");
    }

    private void OnGUI(){
    }

}
