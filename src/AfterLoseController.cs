using UnityEngine;

/// <summary>
/// The view shown over the result screen after a lost race on a racing level; a tap on its mask
/// closes it.
/// </summary>
public class AfterLoseController : AbstractController
{
    public GameObject mask;

    private void Start()
    {
        UIEventListener.Get(mask).onClick = Back;
    }

    public static AbstractController Create(GameObject parent, ItemPlayerResultWidget hero)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewAfterLose"));
        go.transform.parent = parent.transform;
        return go.GetComponent<AfterLoseController>();
    }
}
