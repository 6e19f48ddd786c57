/*
 * An AbstractController subclass whose empty Awake and Start add no behaviour.
 */
using UnityEngine;

public class BaseController : AbstractController
{

    private void Awake()
    {
    }

    private void Start()
    {
    }

}
