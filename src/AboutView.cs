using System;
using UnityEngine;

public class AboutView : AbstractView
{
	#region Parameters
    public TitleBarNormalWidget titleBar;
    public LabelButtonWidget btnFeedback;
    public GameObject btnTitle;

    public UIEventListener.VoidDelegate delBack;
    public UIEventListener.VoidDelegate delShowHint;
    public UIEventListener.VoidDelegate delFeedback;
    public UIEventListener.VoidDelegate delOpenURL;

	public UILabel labelVer;

	public UILabel labelQQGroup;
	public UILabel labelWeChat;
	public UILabel labelSinaWeibo;
	public UILabel labelTXWeibo;

	public UILabel labelContact;
	public UILabel labelHomepage;

	public UILabel labelCopyright;
	#endregion

	#region Initialization
    private void Awake()
    {
        this.titleBar.SetTitle(i18n.GetString(396));

        this.labelQQGroup.text = i18n.GetString(397);
        this.labelWeChat.text = i18n.GetString(398);
        this.labelSinaWeibo.text = i18n.GetString(399);
        this.labelTXWeibo.text = i18n.GetString(400);

        this.labelContact.text = i18n.GetString(401);
        this.labelHomepage.text = i18n.GetString(402);

        if(PlatformUtil.Instance.Pay_GetWMChannelID().Equals("1030")){
            this.labelCopyright.text = String.Format(i18n.GetString(403), "示例互动（示例运营商）");
        }else{
            this.labelCopyright.text = string.Format(i18n.GetString(403), "任何该游戏发行渠道");
        }
        
    }

    private void Start()
    {
        this.titleBar.SetDelBack(this.delBack);
        UIEventListener.Get(this.btnTitle).onClick = this.delShowHint;
        this.btnFeedback.SetDelegate(this.delFeedback);
        UIEventListener.Get(this.labelHomepage.gameObject).onClick = this.delOpenURL; 
    }
	#endregion
  
    #region Interface

    public void SetHint(String hint)
    {

        // A white color marks the hint as already shown, so calls after the streak passes 10 leave
        // the label unchanged.
        if (this.labelCopyright.color != new Color(1f,1f,1f))
        {
            this.labelCopyright.text = hint;
            this.labelCopyright.color = new Color(1f,1f,1f);
        }
    }
	#endregion
}
