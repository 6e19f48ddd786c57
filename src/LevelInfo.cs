/// <summary>
/// One level: its id and its kind. Battle levels race in a mode and upload their results.
/// </summary>
public class LevelInfo
{
    public enum TypeEnum
    {
        guide,
        racing,
        battle,
        test
    }

    private int id;
    private TypeEnum type;
    private EntityRaceInfo raceOfBattleInfo;

    public LevelInfo(int id, TypeEnum type, EntityRaceInfo raceOfBattleInfo)
    {
        this.id = id;
        this.type = type;
        this.raceOfBattleInfo = raceOfBattleInfo;
    }

    #region getter&setter

    public int Id
    {
        get { return id; }
    }

    public bool IsGuideLevel
    {
        get { return type == TypeEnum.guide; }
    }

    public bool IsRacingLevel
    {
        get { return type == TypeEnum.racing; }
    }

    public bool IsBattleLevel
    {
        get { return type == TypeEnum.battle; }
    }

    public bool IsTestLevel
    {
        get { return type == TypeEnum.test; }
    }

    /// <summary>
    /// The race mode of a battle level; null on the others.
    /// </summary>
    public EntityRaceInfo RaceOfBattleInfo
    {
        get { return raceOfBattleInfo; }
    }
    #endregion
}
