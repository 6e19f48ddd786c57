/*
 * Sets up the settings screen widgets. Awake fills the title and switch labels from i18n strings.
 * Start wires the back, personal-info and restore delegates and hides the restore button. Each
 * Init method binds a switch's on and off delegates and sets its state from the current
 * GameSettings value. Start reads the del fields that SettingController assigns in its Awake,
 * which Unity runs before any Start.
 */
using UnityEngine;

public class SettingView : AbstractView
{
	public TitleBarNormalWidget titleBar;

	public SwitchButtonWidget btnControl;
	
	public SwitchButtonWidget btnView;
	
	public SwitchButtonWidget btnMusic;
	
	public SwitchButtonWidget btnSound;

	public SwitchButtonWidget btnMode;
	
	public LabelButtonWidget btnPersonalInfo;
	
	public LabelButtonWidget btnRestore;
	
	public UIEventListener.VoidDelegate delBack;
	
	public UIEventListener.VoidDelegate delShowPersonalInfo;
	
	public UIEventListener.VoidDelegate delRestore;
	
	private void Awake ()
	{
		titleBar.SetTitle (i18n.GetString (413));
		
		btnControl.InitLabel (i18n.GetString (414), i18n.GetString (419), i18n.GetString (420));
		
		btnView.InitLabel (i18n.GetString (415), i18n.GetString (421), i18n.GetString (422));
		
		btnMusic.InitLabel (i18n.GetString (416), i18n.GetString (423), i18n.GetString (424));
		
		// The music, sound and mode switches share the same on and off strings, 423 and 424.
		btnSound.InitLabel (i18n.GetString (417), i18n.GetString (423), i18n.GetString (424));

		btnMode.InitLabel (i18n.GetString (418), i18n.GetString (423), i18n.GetString (424));
		
		btnPersonalInfo.SetLabel (i18n.GetString (426));
		
		btnRestore.SetLabel (i18n.GetString (427));
	}

	private void Start ()
	{
		titleBar.SetDelBack (delBack);
		
		btnPersonalInfo.SetDelegate (delShowPersonalInfo);
		
		btnRestore.SetDelegate (delRestore);
		
		btnRestore.gameObject.SetActive (false);
	}
	
	public void InitControlWay (UIEventListener.VoidDelegate delKey, UIEventListener.VoidDelegate delGravity)
	{
		btnControl.InitDelegate (delKey, delGravity);
		
		// Without a gravity sensor, the control way is forced to 1 before the switch state is
		// read. The switch is then disabled so it cannot be changed.
		if (!GameSettings.GravitySensorEnable)
		{
			GameSettings.ControlWay = 1;
		}
		
		int controlWay = GameSettings.ControlWay;
		// Any value above zero turns the switch on, and zero or a negative value turns it off. The
		// other Init methods use the same rule.
		if (controlWay > 0)
		{
			btnControl.TurnOn ();
		}
		else
		{
			btnControl.TurnOff ();
		}
		
		if (!GameSettings.GravitySensorEnable)
		{
			btnControl.Disabled ();
		}
	}
	
	public void InitDriveView (UIEventListener.VoidDelegate delStandard, UIEventListener.VoidDelegate delOverlook)
	{
		btnView.InitDelegate (delStandard, delOverlook);
		
		int driveView = GameSettings.DriveView;
		if (driveView > 0)
		{
			btnView.TurnOn ();
		}
		else
		{
			btnView.TurnOff ();
		}
	}
	
	public void InitMusicSwitch (UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
	{
		btnMusic.InitDelegate (delOn, delOff);
		
		int musicSwitch = GameSettings.MusicSwitch;
		if (musicSwitch > 0)
		{
			btnMusic.TurnOn ();
		}
		else
		{
			btnMusic.TurnOff ();
		}
	}
	
	public void InitSoundSwitch (UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
	{
		btnSound.InitDelegate (delOn, delOff);
		
		int soundSwitch = GameSettings.SoundSwitch;
		if (soundSwitch > 0)
		{
			btnSound.TurnOn ();
		}
		else
		{
			btnSound.TurnOff ();
		}
	}
	
	public void InitFluencySwitch (UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
	{
		btnMode.InitDelegate (delOn, delOff);
		
		int fluencySwitch = GameSettings.FluencySwitch;
		if (fluencySwitch > 0)
		{
			btnMode.TurnOn ();
		}
		else
		{
			btnMode.TurnOff ();
		}
	}
}
