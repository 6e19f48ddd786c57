using UnityEngine;

/// <summary>
/// Base of every view: the part of a screen that holds its widgets, beside its controller.
/// </summary>
public abstract class AbstractView : MonoBehaviour
{
}
