using UnityEngine;

/// <summary>
/// Talks to the game's ranking server. A request runs in the background; its answer is handed on
/// from a frame.
/// </summary>
public class NetController : MonoBehaviour
{
    public delegate void SuccessDelegate(object response);

    private WWW www;
    private SuccessDelegate delSuccess;
    private Constant.VoidVoidDelegate delFail;

    /// <summary>
    /// Sends the device, the selected level, the score and the time; success gets a
    /// ResponseUploadResult, fail runs when the server can't be reached or refuses.
    /// </summary>
    public void RequestUploadResult(SuccessDelegate success, Constant.VoidVoidDelegate fail, int score, string time)
    {
        WWWForm form = new WWWForm();
        form.AddField("device", SystemInfo.deviceUniqueIdentifier);
        form.AddField("level", LevelInfoModel.GetSelected().Id.ToString());
        form.AddField("score", score.ToString());
        form.AddField("time", time);
        delSuccess = success;
        delFail = fail;
        www = new WWW(Constant.URL_RANK_SERVER + "upload", form);
    }

    private void Update()
    {
        if (null != www && www.isDone)
        {
            WWW done = www;
            www = null;
            if (null == done.error)
            {
                delSuccess(ResponseUploadResult.Parse(done.text));
            }
            else
            {
                Debug.Log("upload failed: " + done.error);
                delFail();
            }
        }
    }
}
