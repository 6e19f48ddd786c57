/*
 * View half of the common dialog. It holds the caller, the text ids, an optional title and the
 * delegates set by the factory and the controller. Its Start applies them to the NGUI widgets
 * once, so changes made after Start do not reach the buttons. Titles and button labels come from
 * i18n by id, with defaults unless InitText overrides them. It can also add a currency icon or
 * label with an amount, and it provides the scale-and-fade exit animation.
 */
using UnityEngine;

public class DialogCommonView : AbstractView {

    /// <summary>
    /// Set by InitDialog and may be null; every use is null-checked.
    /// </summary>
    private CommonController commonController;

    /// <summary>
    /// When set through InitTitle, it replaces the localized title in Start.
    /// </summary>
    private string titleStr;

    public UITexture mask;
    public GameObject panMain;
    public UILabel title;
    public UILabel content;
    public LabelButtonWidget btnConfirm, btnCancel;
    public ImageButtonWidget btnClose;
    public UIAtlas atlasItem;
    public Font font;

    /// <summary>
    /// Becomes false after DisableScale; the controller then removes the dialog at once instead of
    /// animating.
    /// </summary>
    private bool scaleAble = true;

    private int titleId = 518, confirmId = 520, cancelId = 521;

    public UIEventListener.VoidDelegate delConfirm;
    public UIEventListener.VoidDelegate delCancel;
    public UIEventListener.VoidDelegate delClose;

    /// <summary>
    /// Caller callbacks run by the controller before it closes the dialog; either may be null.
    /// </summary>
    public UIEventListener.VoidDelegate delConfirmAdditional;
    public UIEventListener.VoidDelegate delCancelAdditional;

    /// <summary>
    /// A Time.timeScale below 1 turns off the exit animation. This matters because the controller's
    /// delayed removal uses Invoke, which follows scaled time.
    /// </summary>
    public void InitDialog(CommonController commonController, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        this.commonController = commonController;
        content.text = msg;

        if (null != commonController)
        {
            commonController.DisableView();
        }
        this.delConfirmAdditional = delConfirm;
        this.delCancelAdditional = delCancel;
        if (Time.timeScale < 1)
        {
            DisableScale();
        }
    }

    /// <summary>
    /// After the normal setup, the cancel button is removed and the confirm button is moved to x 0,
    /// keeping its y and z.
    /// </summary>
    public void InitAlert(CommonController commonController, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        InitDialog(commonController, msg, delConfirm, delCancel);
        btnCancel.Remove();
        Vector3 confirmPosition = btnConfirm.transform.localPosition;
        btnConfirm.transform.localPosition = new Vector3(0, confirmPosition.y, confirmPosition.z);
    }

    /// <summary>
    /// Each null argument keeps the current id, so callers can override only some of them.
    /// </summary>
    public void InitText(int? titleId, int? confirmId, int? cancelId)
    {
        if (titleId != null)
        {
            this.titleId = titleId.Value;
        }

        if (confirmId != null)
        {
            this.confirmId = confirmId.Value;
        }

        if (cancelId != null)
        {
            this.cancelId = cancelId.Value;
        }
    }

    public void InitTitle(string str)
    {
        titleStr = str;
    }

    public void InitTextSize(int? titleSize, int? confirmSize, int? cancelSize)
    {
        if (titleSize.HasValue) { title.fontSize = titleSize.Value; }
        if (confirmSize.HasValue) { btnConfirm.SetLabelSize(confirmSize.Value); }
        if (cancelSize.HasValue) { btnCancel.SetLabelSize(cancelSize.Value); }
    }

    public void InitContent(string contentStr)
    {
        content.text = contentStr;
    }

    /// <summary>
    /// RMB shows a localized text label, COI a coin sprite and DIA a diamond sprite. Any other
    /// currency creates neither, so nothing is added. The icon sits at (-20,-41) and the
    /// left-pivoted amount at (0,-42), so the number reads to the right of the icon. Depths of
    /// mask+9 and mask+11 keep both above the mask.
    /// </summary>
    public void AppendBuyInfo(BuyInfo info)
    {
        Transform currencyTransform = null;
        string currencyName = info.TypeCurrency;
        if (!currencyName.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
        {
            UISprite currencySprite = null;
            if (currencyName.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
            {
                currencySprite = NGUITools.AddSprite(panMain, atlasItem, 
                    GameData.ItemImgEnum.item_coin.ToString());
            }
            else if (currencyName.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
            {
                currencySprite = NGUITools.AddSprite(panMain, atlasItem,
                    GameData.ItemImgEnum.item_diamond.ToString());
            }
            if (null != currencySprite)
            {
                currencySprite.width = 50;
                currencySprite.height = 50;
                currencySprite.depth = mask.depth + 9;
                currencyTransform = currencySprite.transform;
            }
        }
        else
        {
            UILabel currencyLabel = NGUITools.AddWidget<UILabel>(panMain);
            currencyLabel.trueTypeFont = font;
            currencyLabel.fontSize = 20;
            currencyLabel.fontStyle = FontStyle.Italic;
            currencyLabel.text = i18n.GetString(568);
            currencyLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
            currencyLabel.depth = mask.depth + 11;
            currencyTransform = currencyLabel.transform;
        }

        if (null != currencyTransform)
        {
            currencyTransform.localPosition = new Vector3(-20, -41, 0);
            UILabel valueLabel = NGUITools.AddWidget<UILabel>(panMain);
            valueLabel.trueTypeFont = font;
            valueLabel.fontSize = 20;
            valueLabel.fontStyle = FontStyle.Italic;
            valueLabel.text = info.Currency.ToString();
            valueLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
            valueLabel.pivot = UIWidget.Pivot.Left;
            valueLabel.depth = mask.depth + 11;
            valueLabel.transform.localPosition = new Vector3(0, -42, 0);
        }

    }

    /// <summary>
    /// Also turns off the panel's SwitchScaleWidget scaling, so no scale effect plays on that
    /// widget.
    /// </summary>
    public void DisableScale()
    {
        panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        this.scaleAble = false;
    }


    /// <summary>
    /// Start runs after the factory and any chained controller calls, so their ids and delegates
    /// are what the buttons receive. titleStr takes priority over titleId.
    /// </summary>
    private void Start()
    {        
        
        if (null != titleStr)
        {
            title.text = titleStr;
        }
        else
        {
            title.text = i18n.GetString(titleId);
        }
        btnConfirm.SetLabel(confirmId);
        btnCancel.SetLabel(cancelId);
        btnConfirm.SetDelegate(delConfirm);
        btnCancel.SetDelegate(delCancel);
        btnClose.SetDelegate(delClose);    
    }

    /// <summary>
    /// The 0.2 s fade matches the controller's Invoke delay, so removal happens as the fade ends.
    /// </summary>
    public void MoveOut()
    {
        panMain.GetComponent<SwitchScaleWidget>().Out();

        TweenAlpha tweenAlpha = gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0f;
        tweenAlpha.duration = 0.2f;
        tweenAlpha.method = UITweener.Method.EaseOut;
    }

    public CommonController CommonController
    {
        get
        {
            return commonController;
        }
    }

    public bool ScaleAble
    {
        get
        {
            return scaleAble;
        }
    }
}
