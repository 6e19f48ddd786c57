using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// One racer's row on the result screen: place, name and result; the hero's row is marked.
/// </summary>
public class ItemPlayerResultWidget : MonoBehaviour
{
    private const float ROW_HEIGHT = 60f;

    public UILabel labelRank;
    public UILabel labelName;
    public UILabel labelResult;
    public UISprite imgHero;
    public UISprite imgRecord;

    private RaceRegister register;

    public static ItemPlayerResultWidget Create(GameObject grid, RaceRegister register, int index, int countTotal, int heroIndex)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemPlayerResult"));
        go.transform.parent = grid.transform;
        go.transform.localPosition = new Vector3(0f, -Utils.GetPositionOfList(index, countTotal, ROW_HEIGHT), 0f);
        go.name = "player" + index;

        ItemPlayerResultWidget item = go.GetComponent<ItemPlayerResultWidget>();
        item.register = register;
        item.labelRank.text = (index + 1).ToString();
        item.labelName.text = register.name;
        item.labelResult.text = item.IsFinished ? item.ResultShow : i18n.GetString(332);
        item.imgHero.gameObject.SetActive(index == heroIndex);
        return item;
    }

    /// <summary>
    /// Marks a new record of the hero.
    /// </summary>
    public void UpdateRecord(bool isBreak)
    {
        imgRecord.gameObject.SetActive(isBreak);
    }

    #region getter
    public int Score
    {
        get { return register.score; }
    }

    public float Time
    {
        get { return register.time; }
    }

    /// <summary>
    /// The time in seconds as the ranking server takes it.
    /// </summary>
    public string Time2Upload
    {
        get { return register.time.ToString("F2", CultureInfo.InvariantCulture); }
    }

    /// <summary>
    /// The time as "mm:ss.ff".
    /// </summary>
    public string ResultShow
    {
        get
        {
            TimeSpan time = TimeSpan.FromSeconds(Math.Round(register.time, 2));
            return String.Format("{0:00}:{1:00}.{2:00}", (int)time.TotalMinutes, time.Seconds, time.Milliseconds / 10);
        }
    }

    /// <summary>
    /// True when the racer finished the race.
    /// </summary>
    public bool IsFinished
    {
        get { return register.isFinished; }
    }
    #endregion
}
