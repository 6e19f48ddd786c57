/*
 * Passes the lose-guide prefab path, parent and depth to ResultGuide's Create.
 */
using UnityEngine;

public class ResultLoseGuide : ResultGuide
{
    public static GameObject Create(GameObject parent, int depth)
    {
        return Create("Prefab/View/ViewResultLoseGuide", parent, depth);
    }
}
