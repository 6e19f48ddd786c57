using UnityEngine;

public class TaskInfoModel {

	public static TaskInfo GetTaskInfoById(int id){
		return TaskInfoData.datas[id];
	}

    /// <summary>
    /// Counts tasks that are completed but whose reward has not been taken yet; an empty task table
    /// gives 0.
    /// </summary>
    public static int GetCountWaitToGet() {
        int count = 0;
        foreach (TaskInfo task in TaskInfoData.datas) {
            if (task.IsCompleted && !task.IsGot) {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Completes at most one task per call: the first one in table order that is not completed yet
    /// and whose scope, type and condition match, because every branch breaks out of the loop.
    /// </summary>
    public static void CompleteTask(string scope, string condition, string typeTask, float? countTask)
    {
        foreach (TaskInfo task in TaskInfoData.datas)
        {            
            if (!task.IsCompleted && task.Scope.Equals(scope) && task.TypeTask.Equals(typeTask))
            {
                // A null count completes the first open task with matching scope and type whatever
                // its condition or target.
                if (null == countTask)
                {
                    GameSettings.CompletedTask(task);
                    break;
                }
                else if (condition.Equals(TaskInfo.ConditionEnum.equal.ToString()) && task.CountTask == countTask.Value)
                {
                    GameSettings.CompletedTask(task);
                    break;
                }
                else if (condition.Equals(TaskInfo.ConditionEnum.more.ToString()) && task.CountTask <= countTask.Value)
                {
                    GameSettings.CompletedTask(task);
                    break;
                }
            }
        }
    }
    
    /// <summary>
    /// Only racing levels can complete tasks; other levels ignore the report.
    /// </summary>
    public static void CompleteTask4Level(LevelInfo levelInfo, string scope, string condition, string typeTask, float? countTask)
    {
        if (levelInfo.IsRacingLevel)
        {
            CompleteTask(scope, condition, typeTask, countTask);
        }
    }  
}
