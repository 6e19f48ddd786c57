using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every controller. Each controller keeps a stack of the controllers pushed on it; the
/// phone's back key goes to the one on top.
/// </summary>
public abstract class AbstractController : MonoBehaviour
{
    private List<AbstractController> viewStack = new List<AbstractController>();
    private bool retained;

	#region View stack

    public void PushView(AbstractController controller)
    {
        this.viewStack.Add(controller);
    }

    /// <summary>
    /// A retained controller stays on the stack when the back key reaches it.
    /// </summary>
    public void Retain()
    {
        this.retained = true;
    }

    /// <summary>
    /// Destroys this controller's object; the stack that holds it drops it at the next back key.
    /// </summary>
    public void Remove()
    {
        Destroy(this.gameObject);
    }

    public virtual void Back(GameObject button)
    {
        this.Remove();
    }

    /// <summary>
    /// When the back key goes down, the controller on top is taken off the stack, unless it was
    /// retained, and gets Back. Controllers destroyed by other means are dropped first.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            this.viewStack.RemoveAll(controller => !controller);
            if (this.viewStack.Count > 0)
            {
                AbstractController top = this.viewStack[this.viewStack.Count - 1];
                if (!top.retained)
                {
                    this.viewStack.Remove(top);
                }
                top.Back(null);
            }
        }
    }
	#endregion

	#region Other views

    public void DisableStoreView()
    {
        SwitchTaps(GameObject.FindGameObjectWithTag("ViewStore"), false);
    }

    public void EnableStoreView()
    {
        SwitchTaps(GameObject.FindGameObjectWithTag("ViewStore"), true);
    }

    public void DisableLevelView()
    {
        SwitchTaps(GameObject.FindGameObjectWithTag("ViewLevel"), false);
    }

    public void EnableLevelView()
    {
        SwitchTaps(GameObject.FindGameObjectWithTag("ViewLevel"), true);
    }

    public void DisableCarView()
    {
        SwitchTaps(GameObject.FindGameObjectWithTag("ViewCar"), false);
    }

    /// <summary>
    /// Switches the colliders under the view, which take the taps, off or on.
    /// </summary>
    protected static void SwitchTaps(GameObject view, bool on)
    {
        if (null != view)
        {
            foreach (Collider collider in view.GetComponentsInChildren<Collider>())
            {
                collider.enabled = on;
            }
        }
    }
	#endregion
}
