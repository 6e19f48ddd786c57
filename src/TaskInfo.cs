using UnityEngine;

/// <summary>
/// One task: where it counts (scope: one race or all races), what it counts (type), the target, the
/// string id of its text and the coins it gives. Its state is saved in PlayerPrefs.
/// </summary>
public class TaskInfo
{
    /// <summary>
    /// How a reported count meets the target: exactly, or at least.
    /// </summary>
    public enum ConditionEnum
    {
        equal,
        more
    }

    public const int STATE_COMPLETED = 1;
    public const int STATE_GOT = 2;

    private int id;
    private string scope;
    private string typeTask;
    private float countTask;
    private int textId;
    private int coin;

    public TaskInfo(int id, string scope, string typeTask, float countTask, int textId, int coin)
    {
        this.id = id;
        this.scope = scope;
        this.typeTask = typeTask;
        this.countTask = countTask;
        this.textId = textId;
        this.coin = coin;
    }

    #region getter&setter

    public string Scope
    {
        get { return scope; }
    }

    public string TypeTask
    {
        get { return typeTask; }
    }

    public float CountTask
    {
        get { return countTask; }
    }

    public int TextId
    {
        get { return textId; }
    }

    public int Coin
    {
        get { return coin; }
    }

    public string StateKey
    {
        get { return "task_" + id; }
    }

    /// <summary>
    /// True once completed, whether or not the reward was taken.
    /// </summary>
    public bool IsCompleted
    {
        get { return PlayerPrefs.GetInt(StateKey, 0) >= STATE_COMPLETED; }
    }

    public bool IsGot
    {
        get { return PlayerPrefs.GetInt(StateKey, 0) == STATE_GOT; }
    }
    #endregion
}
