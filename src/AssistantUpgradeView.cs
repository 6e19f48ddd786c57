/*
 * Shows the assistant's current level and stats, plus the gain and cost of the next level, and
 * runs the purchase. Awake lays out and fills the bars, then calls UpdateInfo. The upgrade button
 * calls BuyInfoModel.Buy with the next level's purchase id. On success the model is upgraded, the
 * panel is refreshed, a new chat line is set, and an effect and sound follow half a second later.
 * ParentController and ItemAssistantWidget are set by AssistantUpgradeController.Init.
 */
using System;
using UnityEngine;

public class AssistantUpgradeView : AbstractView
{

    private AbstractController parentController;
    private ItemAssistantWidget itemAssistantWidget;
    /// <summary>
    /// Holds the most recent upgrade effect, which is destroyed before the next one is created.
    /// </summary>
    private GameObject effect;

    #region Parameters
    public AudioSource soundUpgrade;

    public UILabel labelLevel;
    public UILabel labelLevelCurrent;
    public UILabel labelLevelMax;
    public UIWidget levelDetailBG;

    public AssistantUpgradeProgressWidget progressN2O;
    public AssistantUpgradeProgressWidget progressDash;
    public AssistantUpgradeProgressWidget progressMagnet;
    public AssistantUpgradeProgressWidget progressCross;
    public AssistantUpgradeProgressWidget progressCoin;

    public GameObject imgLine;
    public GameObject panLevelNext;
    public UILabel labelLevelNext;
    public UILabel labelItem;
    public UILabel labelItemAdd;
    public UILabel labelNeed;
    public UISprite imgCost;
    public UILabel labelCost;
    public LabelButtonWidget btnUpgrade;
    #endregion

    #region Initialization

    private void Awake()
    {
        // The cross bar is hidden, and the coin bar, separator and background are shifted or
        // shrunk by its 60 units so no gap is left.
        this.progressCross.Hide();
        this.progressCoin.transform.localPosition += new Vector3(0, 60, 0);
        this.imgLine.transform.localPosition += new Vector3(0, 60, 0);
        this.levelDetailBG.height -= 60;

        labelLevel.text = i18n.GetString(459);
        btnUpgrade.SetLabel(467);
        labelNeed.text = i18n.GetString(466);
        // With the 25-row table this label reads "/ 25". Each bar's full value is the max level's
        // addition, for example 4.0 for N2O.
        labelLevelMax.text = "/ " + AssistantInfoModel.MaxLevel;
        AssistantInfo infoMax = AssistantInfoModel.MaxAssistantInfo;
        progressN2O.Init(GameData.ItemImgEnum.item_n2o.ToString(), i18n.GetString(460), infoMax.AdditionN2O);
        progressDash.Init(GameData.ItemImgEnum.item_dash.ToString(), i18n.GetString(461), infoMax.AdditionDash);
        progressMagnet.Init(GameData.ItemImgEnum.item_magnet.ToString(), i18n.GetString(462), infoMax.AdditionMagnet);
        progressCross.Init(GameData.ItemImgEnum.item_cross.ToString(), i18n.GetString(463), infoMax.AdditionCross);
        progressCoin.Init(i18n.GetString(464));
        UpdateInfo();
    }

    private void Start()
    {
        btnUpgrade.SetDelegate(new UIEventListener.VoidDelegate(UpgradeAssistant));
    }
    #endregion

    #region Private method

    private void UpgradeAssistant(GameObject button)
    {
        AssistantInfo info = AssistantInfoModel.NextAssistantInfo();

        if (info != null)
        {
            // A purchase is requested only when a next level exists. The upgrade itself is applied
            // in the success callback, not here.
            BuyInfoModel.Buy(info.BuyId, null, parentController, UpgradeAssistantSuccess);
        }
    }

    private void UpgradeAssistantSuccess(String msg)
    {

        // 首次购买广告记录
        if (null == GameObject.FindGameObjectWithTag("ViewGuide"))
        {
            UMengConstant.CheckFirstAssistUp();
        }

        if (null != effect)
        {
            // Removes any effect still showing from an earlier upgrade so effects do not pile up.
            Destroy(effect);
        }
        // The model upgrade must come before UpdateInfo so the labels show the new level.
        AssistantInfoModel.UpgradeAssistant();
        // After the level rises, the analytics event sent next records AssistantLevel - 1, the
        // level just left, in two-digit form.
        UpdateInfo();
        // 伴侣升级
        UMengConstant.OnEvent("CarUp", String.Format("GirlUp_{0}_{1}", Utils.FormatDoubleDigit(0), Utils.FormatDoubleDigit(GameSettings.AssistantLevel - 1)));

        if (null != itemAssistantWidget)
        {
            itemAssistantWidget.SetChat(AssistantChatInfoModel.GetChatInfo(AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString()));
        }
        // The effect and sound start 0.5 s after the refresh. PlayUpgradeSound needs
        // itemAssistantWidget to be set.
        Invoke("PlayUpgradeSound", 0.5f);
    }

    protected void PlayUpgradeSound()
    {
        effect = ParticleConstant.ShowEffectUpgradeAssistant(this.gameObject, itemAssistantWidget.transform, itemAssistantWidget.imgAssistant);
        // The sound plays only when the sound switch is 1; the effect is shown either way.
        if(GameSettings.SoundSwitch == 1){
            soundUpgrade.Play();
        }
    }

    private void UpdateInfo()
    {
        // Lv. & 数值
        labelLevelCurrent.text = "Lv." + GameSettings.AssistantLevel;
        AssistantInfo infoCur = AssistantInfoModel.CurrentAssistantInfo;
        // Each bar shows the current level's addition. Coin is stored as a fraction and shown as a
        // percentage, so 0.13 becomes +13.0%.
        progressN2O.SetValue(infoCur.AdditionN2O, 3f, "{0:F1}s");
        progressDash.SetValue(infoCur.AdditionDash, 5f, "{0:F1}s");
        progressMagnet.SetValue(infoCur.AdditionMagnet, 10f, "{0:F1}s");
        progressCross.SetValue(infoCur.AdditionCross, 5f, "{0:F1}s");
        progressCoin.SetValue(infoCur.AdditionCoin * 100, "+{0:F1}%");

        // 下一等级
        if (GameSettings.AssistantLevel >= AssistantInfoModel.MaxLevel)
        {
			// At the top level, the next-level panel and upgrade button are removed instead of
			// filled.
			Destroy(panLevelNext);
			btnUpgrade.Remove();
        }
        else
        {
            labelLevelNext.text = i18n.GetString(465) + " Lv." + (GameSettings.AssistantLevel + 1);

            AssistantInfo info = AssistantInfoModel.NextAssistantInfo();
            if (info == null)
            {
                Destroy(panLevelNext);
                btnUpgrade.Remove();
            }
            else
            {
                // Builds two parallel columns: names in items[0] and values in items[1], kept
                // line-aligned by MakeItemString.
                string[] items = new string[] { String.Empty, String.Empty };
                items = MakeItemString(items, info.AdditionN2O, 460, "+{0:F1}s");
                items = MakeItemString(items, info.AdditionDash, 461, "+{0:F1}s");
                items = MakeItemString(items, info.AdditionMagnet, 462, "+{0:F1}s");
                items = MakeItemString(items, info.AdditionCross, 463, "+{0:F1}s");
                items = MakeItemString(items, info.AdditionCoin * 100, 464, "+{0:F1}%");
                labelItem.text = items[0];
                labelItemAdd.text = items[1];
            }


            // The cost icon is the coin or diamond sprite depending on currency type; any other
            // type keeps the prefab's sprite.
            BuyInfo buyInfo = info.BuyInfo;
            // need
            if (buyInfo != null)
            {
                // Img
                if (buyInfo.TypeCurrency.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
                {
                    imgCost.spriteName = GameData.ItemImgEnum.item_coin.ToString();
                }
                else if (buyInfo.TypeCurrency.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
                {
                    imgCost.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
                }
                // Text
                labelCost.text = info.BuyInfo.Currency.ToString();
            }

        }


    }

    /// <summary>
    /// Appends a name and a formatted value to the two columns only when the value is positive,
    /// adding a newline before every entry after the first. At level 4 only N2O (0.5) and coin
    /// (0.01) rise, giving the labels for ids 460 and 464 on two lines with values "+0.5s" and
    /// "+1.0%". Zero gains such as dash, magnet and cross add nothing.
    /// </summary>
    private String[] MakeItemString(String[] item, float val, int label, String format)
    {
        if (val.CompareTo(0f) > 0)
        {
            // 不是初始添加换行
            if (!String.IsNullOrEmpty(item[0]))
            {
                item[0] += "\n";
                item[1] += "\n";
            }
            item[0] += i18n.GetString(label);
            item[1] += String.Format(format, val);
        }
        return item;
    }
    #endregion

    #region getter and setter
    public ItemAssistantWidget ItemAssistantWidget
    {
        get { return itemAssistantWidget; }
        set { itemAssistantWidget = value; }
    }

    public AbstractController ParentController
    {
        get { return parentController; }
        set { parentController = value; }
    }
    #endregion
}
