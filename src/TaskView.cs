/*
 * Task list popup view. It scales the scroll area to the screen ratio, sets the title, creates the
 * task items, sends mask and close clicks to delCancel, and fades out.
 */
using UnityEngine;

public class TaskView : AbstractView {

    public GameObject mask;
    public UILabel labelTitle;
    public ImageButtonWidget btnClose;
    public UIPanel viewScroll;
    public GameObject itemGird;
    public SwitchScaleWidget[] switchScaleArray;

    public UIEventListener.VoidDelegate delCancel;

    private void Awake()
    {
        // Only the y position and the clip height (w) are multiplied by Constant.ratioChanged,
        // which Welcome sets; for example, 1.333 makes the clip area a third taller.
        viewScroll.transform.localPosition = Vector3.Scale(viewScroll.transform.localPosition, new Vector3(1, Constant.ratioChanged, 1));
        viewScroll.clipRange = Vector4.Scale(viewScroll.clipRange, new Vector4(1, 1, 1, Constant.ratioChanged));
        labelTitle.text = i18n.GetString(688);
    }

	// Use this for initialization
	void Start () {
        UIEventListener.Get(mask).onClick = delCancel;
        btnClose.SetDelegate(delCancel);
	}	

	public void Init(Constant.VoidVoidDelegate delGet){
        // Creates a fixed 18 items with indexes 0 to 17, each given the same delGet.
        for (int i = 0; i < 18; i++)
        {
            ItemTaskWidget.Create(itemGird, i, delGet);
        }

	}

    public void MoveOut()
    {
        foreach (SwitchScaleWidget switchScale in switchScaleArray)
        {
            switchScale.Out();
        }
        TweenAlpha tweenAlpha = gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0f;
        tweenAlpha.duration = 0.2f;
        tweenAlpha.method = UITweener.Method.EaseOut;
    }
}
