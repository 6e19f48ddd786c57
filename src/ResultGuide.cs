using UnityEngine;

/// <summary>
/// A guide view over the result screen, above a given depth; a tap on its mask closes it.
/// </summary>
public class ResultGuide : MonoBehaviour
{
    public UIWidget mask;

    private void Start()
    {
        UIEventListener.Get(mask.gameObject).onClick = Close;
    }

    private void Close(GameObject button)
    {
        Destroy(gameObject);
    }

    protected static GameObject Create(string path, GameObject parent, int depth)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load(path));
        go.transform.parent = parent.transform;
        go.GetComponent<ResultGuide>().mask.depth = depth + 20;
        return go;
    }
}
