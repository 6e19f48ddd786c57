using UnityEngine;

/// <summary>
/// The race result screen's controller; the race fills its view and sets its delegates.
/// </summary>
public class ResultController : AbstractController
{
    private ResultView resultView;

    private void Awake()
    {
        resultView = GetComponent<ResultView>();
    }

    public ResultView ResultView
    {
        get { return resultView; }
    }
}
