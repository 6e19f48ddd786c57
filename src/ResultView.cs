/*
 * Builds the end-of-race result screen. AddPlayerResult adds one row per racer and keeps the
 * hero's row. UpdateResult then sets the title, sound and labels, and chooses which buttons exist
 * for a pass or a fail, before disabling all of them. The owning code supplies the del fields and
 * later re-enables the buttons through EnableAllButton, either directly or through
 * ShowViewAfterLose and ShowGuideResultLose. Other methods play delayed win sounds, shift the
 * scroll depth around the gift view and expose the hero row.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResultView : AbstractView
{
	private const string IMG_WIN = "img_win_title";
	private const string IMG_LOSE = "img_lose_title";

	private ItemPlayerResultWidget itemHero;

	public GameObject parentPan;

	public UITexture mask;

	public UISprite imgTitle;

	public UILabel labelResult;

	public UILabel labelCondition;

	public LabelButtonWidget btnSuperGift;
	
	public GameObject panPlayerList;

	public UIPanel viewScroll;
	
	public GameObject itemGird;
	
	public LabelButtonWidget btnGetAward;

	public LabelButtonWidget btnUpgrade;
	
	public LabelButtonWidget btnSelectLevel;
	
	public LabelButtonWidget btnRetry;
	
	public AudioSource soundResult;
	
	public AudioClip soundWin;

	public AudioClip[] soundPass;
	public AudioClip[] soundUnPass;

	public UIEventListener.VoidDelegate delSuperGift;
	
	public UIEventListener.VoidDelegate delGetAward;

	public UIEventListener.VoidDelegate delUpgrade;
	
	public UIEventListener.VoidDelegate delSelectLevel;
	
	public UIEventListener.VoidDelegate delRetry;

	private static Color COLOR_CONDITION_WIN = new Color (0f, 0.6f, 1f);
	private static Color COLOR_CONDITION_LOSE = new Color (1f, 0f, 0f);

	private void Awake ()
	{
		// Scales the scroll view's y position and its clip height, the fourth clipRange component,
		// by Constant.ratioChanged. The x, z, clip x, clip y and clip width stay unchanged.
		viewScroll.transform.localPosition = Vector3.Scale (viewScroll.transform.localPosition, new Vector3 (1, Constant.ratioChanged, 1));
		viewScroll.clipRange = Vector4.Scale (viewScroll.clipRange, new Vector4 (1, 1, 1, Constant.ratioChanged));
		
		btnSuperGift.SetLabel (82);
		btnGetAward.SetLabel (i18n.GetString (342));
		btnUpgrade.SetLabel (359);
		btnSelectLevel.SetLabel (i18n.GetString (360));
		btnRetry.SetLabel (i18n.GetString (361));
		
		// soundResult is enabled here only when sound is on; otherwise it keeps whatever state the
		// prefab gave it.
		if (GameSettings.SoundSwitch == 1)
		{
			soundResult.enabled = true;
		}
	}

	private void Start ()
	{
		UMengConstant.CheckFirstEndRace ();
		
		btnSuperGift.SetDelegate (delSuperGift);		
	}

	/// <summary>
	/// itemHero is set only from a racer whose vehicle has isHero. UpdateResult reads
	/// itemHero.IsFinished whenever it is given a result string, so the hero row must be added
	/// before that call.
	/// </summary>
	public void AddPlayerResult (RaceRegister r, int index, int countTotal, int heroIndex)
	{
		ItemPlayerResultWidget item = ItemPlayerResultWidget.Create (itemGird, r, index, countTotal, heroIndex);
		if (r.vehicle.isHero)
		{
			itemHero = item;
		}
	}

	public void UpdateResult (bool isPass, string result, string condition)
	{
		if (isPass)
		{
			// Random.Range with int arguments excludes its upper bound. This line therefore picks
			// one of the first two pass clips, and the fail branch picks one of the first three
			// fail clips, so the arrays need at least that many entries.
			NGUITools.PlaySound(soundPass[Random.Range(0, 2)]);
			imgTitle.spriteName = IMG_WIN;
			labelCondition.color = COLOR_CONDITION_WIN;
			btnGetAward.Show ();
			btnGetAward.SetDelegate (delGetAward);

			// On a pass only the award button remains. On a fail the award button is removed,
			// upgrade is shown except on guide levels, and select-level and retry are shown, with
			// the select-level label switched on battle levels.
			btnUpgrade.Remove ();
			btnSelectLevel.Remove ();
			btnRetry.Remove ();
		}
		else
		{
			NGUITools.PlaySound(soundUnPass[Random.Range(0, 3)]);
			imgTitle.spriteName = IMG_LOSE;
			labelCondition.color = COLOR_CONDITION_LOSE;

			btnGetAward.Remove ();

			if (LevelInfoModel.GetSelected ().IsGuideLevel)
			{
				btnUpgrade.Remove ();
			}
			else 
			{
				btnUpgrade.Show ();
			}
			
			btnUpgrade.SetDelegate (delUpgrade);

			btnSelectLevel.Show ();
			if (LevelInfoModel.GetSelected ().IsBattleLevel)
			{
				btnSelectLevel.SetLabel (763);
			}
			btnSelectLevel.SetDelegate (delSelectLevel);
			
			btnRetry.Show ();
			btnRetry.SetDelegate (delRetry);
		}
		
		if (result != null)
		{
			labelResult.gameObject.SetActive (true);
			// When IsFinished is false, the result value is replaced by a fixed string.
			if (itemHero.IsFinished)
			{
				labelResult.text = i18n.GetString (325) + result;
			}
			else 
			{
				labelResult.text = i18n.GetString (325) + i18n.GetString (332);
			}
		}
		
		if (condition != null)
		{
			labelCondition.gameObject.SetActive (true);
			labelCondition.text = i18n.GetString (326) + condition;
		}

		LevelInfo levelInfo = LevelInfoModel.GetSelected ();
		// On a test level both labels are centered horizontally and their text is overwritten with
		// fixed strings, whatever result and condition were passed.
		if (levelInfo.IsTestLevel)
		{
			labelResult.pivot = UIWidget.Pivot.Center;
			labelCondition.pivot = UIWidget.Pivot.Center;
			labelResult.transform.localPosition = new Vector3 (0f, labelResult.transform.localPosition.y, labelResult.transform.localPosition.z);
			labelCondition.transform.localPosition = new Vector3 (0f, labelCondition.transform.localPosition.y, labelCondition.transform.localPosition.z);
			labelResult.text = i18n.GetString (327);
			labelCondition.text = i18n.GetString (328);
		}

		// Every button ends up disabled, so none responds until EnableAllButton is called.
		UnableAllButton ();
	}

	public void UpdateRecord (bool isBreak)
	{
		itemHero.UpdateRecord (isBreak);
	}

	public void UnableAllButton ()
	{
		// Each button is tested through Unity's object bool conversion, so a null or destroyed
		// button is skipped.
		if (btnGetAward)
		{
			btnGetAward.Disabled (false);
		}

		if (btnUpgrade)
		{
			btnUpgrade.Disabled (false);
		}
		
		if (btnSelectLevel)
		{
			btnSelectLevel.Disabled (false);
		}
		
		if (btnRetry)
		{
			btnRetry.Disabled (false);
		}
	}

	public void EnableAllButton ()
	{
		if (btnGetAward)
		{
			btnGetAward.Enabled (false);
		}

		if (btnUpgrade)
		{
			btnUpgrade.Enabled (false);
		}
		
		if (btnSelectLevel)
		{
			btnSelectLevel.Enabled (false);
		}
		
		if (btnRetry)
		{
			btnRetry.Enabled (false);
		}
	}

	public void ShowViewAfterLose (LevelInfo levelInfo)
	{
		// The after-lose view is created only for racing levels whose id is not below the first
		// level's id. The buttons are re-enabled in every case.
		if (levelInfo.IsRacingLevel)
		{
			LevelInfo levelInfoFirst = LevelInfoModel.FirstLevelInfo;
			
			if ((levelInfo.Id - levelInfoFirst.Id + 1) >= 1)
			{
				AfterLoseController.Create (parentPan, itemHero);
			}
		}

		EnableAllButton ();
	}
	
	public void ShowGuideResultLose ()
	{
		ResultLoseGuide.Create (parentPan, mask.depth);
		EnableAllButton ();
	}
	
	public void ShowGuideResultWin ()
	{
		ResultWinGuide.Create (parentPan, mask.depth);
	}

	public void PlaySoundWin (float[] timeArray)
	{
		if (GameSettings.SoundSwitch == 1)
		{
			// Each time in timeArray schedules its own PlaySoundWinInvoke call. Each call adds a
			// fresh AudioSource, so several win sounds can overlap.
			foreach (float time in timeArray)
			{
				Invoke ("PlaySoundWinInvoke", time);
			}
		}
	}
	
	protected void PlaySoundWinInvoke ()
	{
		AudioSource sound = gameObject.AddComponent<AudioSource> ();
		sound.clip = soundWin;
		sound.playOnAwake = false;
		sound.Play ();
	}

	public void Show4Gift ()
	{
		// The scroll panel drops to depth -1 while the gift view shows. Hide4Gift restores depth 0
		// and hides the super gift button once that gift is marked as got.
		viewScroll.depth = -1;
	}
	
	public void Hide4Gift (GameObject button)
	{
		viewScroll.depth = 0;
		
		if (GiftInfoModel.GetSuperGiftInfo ().IsGot)
		{
			btnSuperGift.Hide ();
		}
	}

	public ItemPlayerResultWidget ItemHero {
		get {
			return itemHero;
		}
	}
}
