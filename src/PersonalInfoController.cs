using UnityEngine;

/// <summary>
/// The personal info screen, opened from the settings screen; back closes it.
/// </summary>
public class PersonalInfoController : AbstractController
{
    private UIEventListener.VoidDelegate delAfterBack;

    private void Awake()
    {
        GetComponent<PersonalInfoView>().delBack = Back;
    }

    public override void Back(GameObject button)
    {
        if (null != delAfterBack)
        {
            delAfterBack(null);
        }
        Remove();
    }

    /// <summary>
    /// Opens the screen under PanelRoot, pushed on parent; del runs after back.
    /// </summary>
    public static PersonalInfoController Create(AbstractController parent, UIEventListener.VoidDelegate del)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewPersonalInfo"));
        go.transform.parent = GameObject.FindGameObjectWithTag("PanelRoot").transform;

        PersonalInfoController controller = go.GetComponent<PersonalInfoController>();
        controller.delAfterBack = del;
        parent.PushView(controller);
        return controller;
    }
}
