/*
 * Same as the lose guide, but with the win-guide prefab path.
 */
using UnityEngine;

public class ResultWinGuide : ResultGuide
{
    public static GameObject Create(GameObject parent, int depth)
    {
        return Create("Prefab/View/ViewResultWinGuide", parent, depth);
    }
}
