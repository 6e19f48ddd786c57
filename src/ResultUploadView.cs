/*
 * Renders the upload panel in two stages. InitViewUpload shows the hero's result and an uploading
 * label. InitViewRank then replaces them with the new rank and, when an old rank exists, the size
 * and direction of the change. Both stages draw their numbers through ShowResult, which rebuilds
 * the score row as one sprite per character taken from atlasScore. MoveOut plays out every scale
 * switch and fades the whole view to transparent over 0.2 seconds.
 */
using UnityEngine;

public class ResultUploadView : AbstractView
{
	public UIWidget mask;
	
	public GameObject panMain;
	public UISprite background;
	public UISprite imgMode;
	public ImageButtonWidget btnClose;
	public UILabel labelTitle;
	
	public UILabel labelNewRecord;
	
	public GameObject panScore;
	
	public UIAtlas atlasScore;
	
	public GameObject panUpload;
	
	public UILabel labelUpload;
	
	public GameObject panRank;
	public Transform imgArrow;
	public UILabel labelRank;

	public SwitchScaleWidget[] switchScaleArray;
	
	public UIEventListener.VoidDelegate delCancel;
	
	private void Awake ()
	{
	}

	private void Start ()
	{
		btnClose.SetDelegate (delCancel);
	}

	public void InitViewUpload (ItemPlayerResultWidget hero)
	{
		LevelInfo levelInfo = LevelInfoModel.GetSelected ();

		EntityRaceInfo modeInfo = levelInfo.RaceOfBattleInfo;

		// When the selected level has no race-of-battle info, nothing is filled and the panel
		// keeps its prefab state.
		if (null != modeInfo)
		{
			imgMode.spriteName = modeInfo.ModeImg;
			imgMode.gameObject.SetActive (true);

			ParticleConstant.ShowEffectPropBG (imgMode.transform.parent.gameObject, panMain.transform, imgMode.gameObject, background, "Prefab/Particle/EffectProp02", 2f);
			
			labelTitle.text = i18n.GetString (764);

			labelNewRecord.text = i18n.GetString (766);
			labelNewRecord.gameObject.SetActive (true);

			ShowResult (hero.ResultShow);

			labelUpload.text = i18n.GetString (767);
			panUpload.SetActive (true);
		}
	}
	
	public void InitViewRank (int? rankOld, int rankNew)
	{
		labelTitle.text = i18n.GetString (765);

		labelNewRecord.gameObject.SetActive (false);
		
		ShowResult (rankNew.ToString ());

		panUpload.SetActive(false);

		if (rankOld.HasValue)
		{
			// off is positive when the new rank number is smaller. Old 12 and new 9 give off 3, so
			// the arrow turns to 90 degrees and string 768 is formatted with string 769 and 3. Old
			// 9 and new 12 give -3, so the arrow turns to -90 degrees and string 768 is formatted
			// with string 770 and 3.
			int off = rankOld.Value - rankNew;
			if (0 == off)
			{
				panRank.SetActive (false);
			} 
			else 
			{
				panRank.SetActive(true);

				if (off > 0)
				{
					imgArrow.transform.localEulerAngles = new Vector3 (0f, 0f, 90f);
					labelRank.text = string.Format (i18n.GetString (768), i18n.GetString (769), off);
				}
				else if (off < 0)
				{
					imgArrow.transform.localEulerAngles = new Vector3 (0f, 0f, -90f);
					labelRank.text = string.Format (i18n.GetString (768), i18n.GetString (770), -off);
				}
			}
		}
		else 
		{
			panRank.SetActive(false);
		}
	}

	private void ShowResult (string result)
	{
		// GetComponentsInChildren also returns panScore itself, so it is skipped by name. Any
		// child with the same name as panScore would survive as well.
		foreach (Transform t in panScore.GetComponentsInChildren<Transform> ())
		{
			if (!t.name.Equals (panScore.name))
			{
				Destroy (t.gameObject);
			}
		}


		// ":" and "." map to the sprite names "colon" and "dot", and every other character is used
		// directly as the sprite name. For example "1:05" becomes the sprites 1, colon, 0 and 5.
		char[] arrResult = result.ToCharArray ();
		
		for (int i = 0; i < arrResult.Length; i++)
		{
			string strResult = arrResult[i].ToString ();
			
			if (strResult.Equals (":"))
			{
				strResult = "colon";
			}
			else if (strResult.Equals ("."))
			{
				strResult = "dot";
			}
			
			UISprite sprite = NGUITools.AddSprite (panScore, atlasScore, strResult);
			// Each sprite's x comes from its index and the character count through
			// Utils.GetPositionOfList with 20. Its depth is 13 above the mask, so the digits draw
			// over it.
			sprite.transform.localPosition = new Vector3 (Utils.GetPositionOfList (i, arrResult.Length, 20), 0f, 0f);
			sprite.depth = mask.depth + 13;
			sprite.height = 29;
			sprite.width = 24;
		}
	}
	
	public void MoveOut ()
	{
		foreach (SwitchScaleWidget switchScale in switchScaleArray)
		{
			switchScale.Out ();
		}
		
		TweenAlpha tweenAlpha = gameObject.AddComponent<TweenAlpha> ();
		tweenAlpha.from = 1f;
		tweenAlpha.to = 0f;
		tweenAlpha.duration = 0.2f;
		tweenAlpha.method = UITweener.Method.EaseOut;
	}
}
