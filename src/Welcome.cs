/*
 * Splash scene. It applies the saved sound switch and computes the screen-fit ratios into
 * Constant. It then hides the partner logo and shows the main logo on timers, and finally loads
 * AnimationScene.
 */
using UnityEngine;

public class Welcome : MonoBehaviour {


    private float timeInterval = 1.5f;
    private float timeUpdate;

    private float timeLogo = 1.5f;

    public GameObject mainLogoAnim;
    public GameObject logoCooperation;

    public AudioSource sound;

    private void Awake()
    {
        // A missing key defaults to 1 (sound on); only a stored 0 disables the audio source.
        int soundSwitch = PlayerPrefs.GetInt("sound_switch", 1);
        if (soundSwitch == 0)
        {
            sound.enabled = false;  
        }
    }

	void Start () {
        UMengConstant.CheckFirstLaunch();

        // Fits the 960x540 design to the screen. For 1280x720 both factors are 0.75, so the else
        // branch gives ratioWidth 1. For 2048x1536 the width factor 0.469 is larger, so
        // ratioHeight = 960*1536/540/2048 = 1.333.
        float screenRatio = 540f / Screen.height;
        if (960f / Screen.width > screenRatio)
        {
            Constant.ratioWidth = 1;
            Constant.ratioHeight = 960f * Screen.height / 540 / Screen.width;
            Constant.ratioChanged = Constant.ratioHeight;
        }
        else
        {
            Constant.ratioWidth = 540f * Screen.width / 960 / Screen.height;
            Constant.ratioHeight = 1;
            Constant.ratioChanged = Constant.ratioWidth;
        }
        
        // The partner logo hides at 1.4 s and the main logo shows at 1.5 s.
        Invoke("HideCooperation", timeLogo - 0.1f);
        Invoke("ShowLogo", timeLogo);
	}

    public GameObject objAnchor1, objAnchor2;
    private void ShowLogo()
    {
        objAnchor1.SetActive(true);
        objAnchor2.SetActive(true);
    }

    private void HideCooperation()
    {
        logoCooperation.SetActive(false);
    }
	
	// Update is called once per frame
    private void Update()
    {

        timeUpdate += Time.deltaTime;

        // The second test implies the first, so the scene changes once more than 3 s of scaled
        // time have passed.
        if (timeUpdate > timeInterval && timeUpdate > timeInterval + timeLogo)
        {
            Application.LoadLevel("AnimationScene");
        }        
	}
}
