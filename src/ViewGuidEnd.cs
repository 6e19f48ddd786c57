/*
 * Shows a closing guide message that writerMsg types out. When the message finishes, a tip label
 * appears and the next click on the mask calls the callback given to Create. Clicks before the
 * message finishes are ignored, and a null callback makes clicks do nothing.
 */
using UnityEngine;

public class ViewGuidEnd : MonoBehaviour
{
	public UISprite spriteRole;
	public RaceUI_LabelWriter writerMsg;
	public GameObject mask;
	public UILabel labelTip;
	
	bool showFinished;
	UIEventListener.VoidDelegate finishedHandler;

	void Start ()
	{
		UIEventListener.Get (mask).onClick = OnScreenClicked;

		writerMsg.Setup (i18n.GetString (841), OnMessageFinished);
	}

	void OnMessageFinished (GameObject go)
	{
		showFinished = true;
		labelTip.text = i18n.GetString (676);
		labelTip.gameObject.SetActive (true);
	}
	
	void OnScreenClicked (GameObject go)
	{
		if (showFinished)
		{
			if (finishedHandler != null)
			{
				finishedHandler (null);
			}
		}
	}

	public static GameObject Create (UIEventListener.VoidDelegate callback)
	{
		GameObject go = (GameObject)Instantiate (Resources.Load ("Prefab/View/ViewGuidEnd"));
		ViewGuidEnd view = go.GetComponent<ViewGuidEnd> ();
		view.finishedHandler = callback;
		return go;
	}
}
