/*
 * Drives a score-upload panel that opens over a result screen. Create instantiates the prefab
 * under the object tagged PanelRoot, calls Init, and then pushes the controller onto the parent.
 * Init stores its context, fills the view and sends the upload at once through a NetController
 * added in Awake. On success the response is kept and shown three seconds later as the old and new
 * rank. On failure a dialog offers retry, which resends, or cancel, which closes the panel.
 * Closing moves the view out and removes the controller 0.2 seconds later.
 */
using UnityEngine;

public class ResultUploadController : AbstractController
{
	private ResultUploadView resultUploadView;
	
	private ResultController resultController;
	
	private LevelInfo levelInfo;
	
	private ItemPlayerResultWidget hero;
	
	private NetController netController;
	
	/// <summary>
	/// Carries the success response from RequestUploadResultSuccess to the delayed
	/// RequestUploadResultSuccessInvoke, which casts it to ResponseUploadResult.
	/// </summary>
	private object objResponse;
	
	private void Awake ()
	{
		netController = gameObject.AddComponent<NetController> ();

		resultUploadView = GetComponent<ResultUploadView> ();
		resultUploadView.delCancel = Back;
	}

	private void Start ()
	{
	}
	
	private void Init (ResultController resultController, LevelInfo levelInfo, ItemPlayerResultWidget itemHero)
	{
		this.resultController = resultController;

		this.levelInfo = levelInfo;
		this.hero = itemHero;

		resultUploadView.InitViewUpload (itemHero);

		RequestUploadResult (null);
	}

	/// <summary>
	/// The ignored button parameter lets this method also serve as the dialog's retry delegate.
	/// </summary>
	private void RequestUploadResult (GameObject button)
	{
		netController.RequestUploadResult (RequestUploadResultSuccess, RequestUploadResultFail, hero.Score, hero.Time2Upload);
	}

	private void RequestUploadResultSuccess (object obj)
	{
		objResponse = obj;
		// The local level result is saved as soon as the server has accepted the score, not when
		// the upload is sent, so closing the panel early keeps it.
		GameSettings.RefreshLevelResult (levelInfo, hero.Score, hero.Time, true);
		Invoke ("RequestUploadResultSuccessInvoke", 3f);
	}
	
	protected void RequestUploadResultSuccessInvoke ()
	{
		ResponseUploadResult response = (ResponseUploadResult)objResponse;
		resultUploadView.InitViewRank (response.rankOld, response.rankNew);

		// Raises the award button's depth by 100 so it draws above this panel. Back lowers it by
		// 100 again only when its depth is above 200.
		resultController.ResultView.btnGetAward.AdjustDepth (100);
	}
	
	private void RequestUploadResultFail ()
	{
		ComponentConstant.CreateDialog (null, resultController, i18n.GetString (750), RequestUploadResult, RequestUploadResultCancel);
	}
	
	private void RequestUploadResultCancel (GameObject button)
	{
		Back (button);
	}
	
	public override void Back (GameObject button)
	{
		resultUploadView.MoveOut ();

		if (resultController.ResultView.btnGetAward.GetDepth () > 200){
			resultController.ResultView.btnGetAward.AdjustDepth (-100);
		}
		
		Invoke ("BackInvoke", 0.2f);
	}

	protected void BackInvoke ()
	{
		Remove ();
	}
	
	public static AbstractController Create (ResultController parentController, LevelInfo levelInfo, ItemPlayerResultWidget itemHero)
	{
		GameObject view = (GameObject)Instantiate (Resources.Load ("Prefab/View/ViewResultUpload"));
		
		GameObject panelRoot = GameObject.FindGameObjectWithTag ("PanelRoot");
		
		view.transform.parent = panelRoot.transform;
		view.transform.localPosition = panelRoot.transform.localPosition;
		view.transform.localScale = panelRoot.transform.localScale;
		view.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		
		view.GetComponent<ResultUploadController> ().Init (parentController, levelInfo, itemHero);
		
		AbstractController controller = view.GetComponent<ResultUploadController> ();
		parentController.PushView (controller);

		return controller;
	}
}
