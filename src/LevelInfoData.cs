public class LevelInfoData
{
    #region Model property
    /// <summary>
    /// The guide level, the racing levels from 1 on, a battle level and a test level.
    /// </summary>
    public static readonly LevelInfo[] datas = {
		new LevelInfo(0,	LevelInfo.TypeEnum.guide,	null),
		new LevelInfo(1,	LevelInfo.TypeEnum.racing,	null),
		new LevelInfo(2,	LevelInfo.TypeEnum.racing,	null),
		new LevelInfo(3,	LevelInfo.TypeEnum.racing,	null),
		new LevelInfo(101,	LevelInfo.TypeEnum.battle,	new EntityRaceInfo("img_mode_survivor")),
		new LevelInfo(201,	LevelInfo.TypeEnum.test,	null)
	};
    #endregion
}
