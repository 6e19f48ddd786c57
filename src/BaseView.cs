/*
 * An AbstractView subclass whose empty Awake and Start add no behaviour.
 */
using UnityEngine;

public class BaseView : AbstractView
{

    #region Initialization

    private void Awake()
    {
    }

    private void Start()
    {
    }
    #endregion

}
