/*
 * Runs the settings screen. Each switch on the view is bound to a pair of handlers that set a
 * GameSettings value, apply it where needed, and report the key and new value to
 * settingChangeListener. Without a parent the controller pushes itself and runs the base Update;
 * with a parent, Create pushes it onto that parent instead. Back calls delAfterBack, removes the
 * screen only when isRacing is false, and then notifies the listener.
 */
using UnityEngine;

public class SettingController : AbstractController
{
	public interface SettingChangedListener {
		void OnSettingChanged (string key, int val);
		void OnSettingBack ();
	}

	private SettingView settingView;
	
	private AbstractController parentController;
	
	public UIEventListener.VoidDelegate delAfterBack;
	public SettingChangedListener settingChangeListener;

	private GameObject soundBackground;

	/// <summary>
	/// Defaults to true. While it is true, the music toggles leave the background audio alone and
	/// Back keeps the screen; it must be set to false for either of those to happen.
	/// </summary>
	public bool isRacing = true;

	private void Awake ()
	{
		settingView = GetComponent<SettingView> ();
		soundBackground = GameObject.FindGameObjectWithTag ("SoundBackground");

		settingView.delBack = Back;
		settingView.delShowPersonalInfo = ShowPersonalInfo;
		settingView.delRestore = Restore;
	}

	private void Start ()
	{
		// Create sets the parent before Start runs, so a null parent here means the controller was
		// created without one and registers itself.
		if (null == parentController)
		{
			PushView (this);
		}
		
		settingView.InitControlWay (ControlKey, ControlGravity);
		
		settingView.InitDriveView (DriveViewStandard, DriveViewOverlook);
		
		settingView.InitMusicSwitch (MusicSwitchOn, MusicSwitchOff);
		
		settingView.InitSoundSwitch (SoundSwitchOn, SoundSwitchOff);

		settingView.InitFluencySwitch (FluencySwitchOn, FluencySwitchOff);
	}

	/// <summary>
	/// When a parent exists, base Update is skipped entirely.
	/// </summary>
	public override void Update ()
	{
		if (null == parentController)
		{
			base.Update ();
		}
	}

	/// <summary>
	/// Key control is stored as 1 and gravity as 0. Drive view uses 1 for standard and 0 for
	/// overlook, and every on/off switch uses 1 for on and 0 for off.
	/// </summary>
	public void ControlKey (GameObject button)
	{
		GameSettings.ControlWay = 1;
		WriteSettingInt ("control_way", GameSettings.ControlWay);
	}

	public void ControlGravity (GameObject button)
	{
		GameSettings.ControlWay = 0;
		WriteSettingInt ("control_way", GameSettings.ControlWay);
	}
	
	public void DriveViewStandard (GameObject button)
	{
		GameSettings.DriveView = 1;
		WriteSettingInt ("drive_view", GameSettings.DriveView);
	}
	
	public void DriveViewOverlook (GameObject button)
	{
		GameSettings.DriveView = 0;
		WriteSettingInt ("drive_view", GameSettings.DriveView);
	}
	
	public void MusicSwitchOn (GameObject button)
	{
		// Background music starts or stops only when an object tagged SoundBackground exists and
		// the game is not racing. The stored switch value changes either way.
		if (null != soundBackground && !isRacing) {
			soundBackground.GetComponent<TweenVolume> ().enabled = true;
			soundBackground.audio.Play ();
		}

		GameSettings.MusicSwitch = 1;
		WriteSettingInt ("music_switch", GameSettings.MusicSwitch);
	}
	
	public void MusicSwitchOff (GameObject button)
	{
		if (null != soundBackground && !isRacing) {
			soundBackground.audio.Stop ();
		}

		GameSettings.MusicSwitch = 0;
		WriteSettingInt ("music_switch", GameSettings.MusicSwitch);
	}
	
	public void SoundSwitchOn (GameObject button)
	{
		// The global NGUI sound volume follows the switch, 1 for on and 0 for off.
		NGUITools.soundVolume = 1f;

		GameSettings.SoundSwitch = 1;
		WriteSettingInt ("sound_switch", GameSettings.SoundSwitch);
	}
	
	public void SoundSwitchOff (GameObject button)
	{
		NGUITools.soundVolume = 0f;

		GameSettings.SoundSwitch = 0;
		WriteSettingInt ("sound_switch", GameSettings.SoundSwitch);
	}
	
	public void FluencySwitchOn (GameObject button)
	{
		// Fluency on selects quality level 1, and fluency off selects level 2.
		QualitySettings.SetQualityLevel (1);
		
		GameSettings.FluencySwitch = 1;
		WriteSettingInt ("fluency_switch", GameSettings.FluencySwitch);
	}
	
	public void FluencySwitchOff (GameObject button)
	{
		QualitySettings.SetQualityLevel (2);
		
		GameSettings.FluencySwitch = 0;
		WriteSettingInt ("fluency_switch", GameSettings.FluencySwitch);
	}
	
	public override void Back (GameObject button)
	{
		if (delAfterBack != null)
		{
			delAfterBack (null);
		}

		// While racing, the screen stays open and only the delegate and the listener are told
		// about the back action.
		if (!isRacing)
		{
			Remove ();
		} 

		if (settingChangeListener != null) {
			settingChangeListener.OnSettingBack ();
		}
	}
	
	private void ShowPersonalInfo (GameObject button)
	{
		// Personal info opens under the parent controller, or under this controller when it has no
		// parent.
		AbstractController parent = parentController;

		if (null == parent)
		{
			parent = this;
		}

		PersonalInfoController.Create (parent, null);
	}
	
	private void Restore (GameObject button)
	{
	}
	
	protected void RestoreFinish ()
	{
		ComponentConstant.RemoveDialogLoading ();
	}
	
	public static SettingController Create (AbstractController parent, UIEventListener.VoidDelegate del)
	{
		GameObject view = (GameObject)Instantiate (Resources.Load ("Prefab/View/ViewSetting"));
		
		SettingController controller = view.GetComponent<SettingController> ();
		controller.SetDelAfterBack (del);
		controller.SetParentController (parent);
		if (null != parent)
		{
			parent.PushView (controller);
		}
		return controller;
	}
	
	/// <summary>
	/// Only forwards the key and value to settingChangeListener. With no listener set, the change
	/// exists in GameSettings alone.
	/// </summary>
	private void WriteSettingInt (string key, int val)
	{
		if (settingChangeListener != null) {
			settingChangeListener.OnSettingChanged (key, val);
		}
	}
	
	public void SetParentController (AbstractController controller)
	{
		parentController = controller;
	}

	public void SetDelAfterBack (UIEventListener.VoidDelegate del)
	{
		delAfterBack = del;
	}
}
