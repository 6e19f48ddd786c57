/*
 * Covers task completion and reward collection through TaskInfoModel and the task screen.
 * CompleteTask takes a scope, a comparison, a stat and a value, and marks the matching tasks
 * completed. The screen then lists tasks with state sprites and lets the player collect rewards,
 * which updates coins, the task's got flag and the count of rewards waiting.
 */
using UnityEngine;
using Xunit;

public class TaskTest
{
    [Fact]
    public void TaskScreenGivesTheRewardOfACompletedTaskAndClosesOnMask()
    {
        Scene.Start();
        int gets = 0;
        // Completes a race task before the screen is built, so the screen opens with exactly one
        // reward waiting (task 4, per the sprite checks).
        TaskInfoModel.CompleteTask("race", "more", "coin", 800f);
        TaskController.Create(() => gets++);
        Host.Frame();
        Assert.Equal("任务", Scene.Text("labelTitle"));
        Assert.Equal(i18n.GetString(706), Scene.Get<ItemTaskWidget>("task17").labelContent.text);
        Assert.Equal("task_completed", Scene.Get<ItemTaskWidget>("task4").imgState.spriteName);
        Assert.Equal("task_doing", Scene.Get<ItemTaskWidget>("task5").imgState.spriteName);
        Assert.Equal(1, TaskInfoModel.GetCountWaitToGet());

        // Collecting calls the screen's delegate once, credits 200 coins, marks task 4 as got and
        // removes the get button.
        Assert.True(Scene.Tap("btnGet"));
        Assert.Equal(1, gets);
        Assert.Equal(200, GameSettings.Coin);
        Assert.True(TaskInfoModel.GetTaskInfoById(4).IsGot);
        Assert.Null(Host.Find("btnGet"));
        Assert.Equal(0, TaskInfoModel.GetCountWaitToGet());
        // Completing the same task again leaves task 4 marked as got.
        TaskInfoModel.CompleteTask("race", "more", "coin", 800f);
        Assert.True(TaskInfoModel.GetTaskInfoById(4).IsGot);

        Scene.Tap("mask");
        // Closing from the mask is animated: the view still exists at 0.1 seconds and is gone by
        // 0.22.
        Host.Run(0.1f);
        Assert.NotNull(Host.Find("ViewTask"));
        Host.Run(0.12f);
        Assert.Null(Host.Find("ViewTask"));
    }

    [Fact]
    public void CompleteTaskMatchesEqualMoreAndNullCounts()
    {
        Scene.Start();
        // With "equal", a value of 800 completes nothing, while 1000 completes task 5 but not task
        // 4.
        TaskInfoModel.CompleteTask("race", "equal", "coin", 800f);
        Assert.Equal(0, TaskInfoModel.GetCountWaitToGet());
        TaskInfoModel.CompleteTask("race", "equal", "coin", 1000f);
        Assert.True(TaskInfoModel.GetTaskInfoById(5).IsCompleted);
        Assert.False(TaskInfoModel.GetTaskInfoById(4).IsCompleted);
        // A total drift of 199 does not complete task 10; the two coin totals complete task 7.
        TaskInfoModel.CompleteTask("total", "more", "drift", 199f);
        Assert.False(TaskInfoModel.GetTaskInfoById(10).IsCompleted);
        TaskInfoModel.CompleteTask("total", "more", "coin", 6000f);
        TaskInfoModel.CompleteTask("total", "more", "coin", 25000f);
        Assert.True(TaskInfoModel.GetTaskInfoById(7).IsCompleted);
        // A null value with an unrecognised comparison still completes task 1 but not task 2,
        // which leaves four rewards waiting in total.
        TaskInfoModel.CompleteTask("total", "whatever", "win", null);
        Assert.True(TaskInfoModel.GetTaskInfoById(1).IsCompleted);
        Assert.False(TaskInfoModel.GetTaskInfoById(2).IsCompleted);
        Assert.Equal(4, TaskInfoModel.GetCountWaitToGet());
    }

    [Fact]
    public void OnlyRacingLevelsCompleteTasks()
    {
        Scene.Start();
        // The entry at index 4 of LevelInfoData.datas completes nothing, while index 1 completes
        // task 8 with the same arguments.
        TaskInfoModel.CompleteTask4Level(LevelInfoData.datas[4], "race", "more", "drift", 40f);
        Assert.Equal(0, TaskInfoModel.GetCountWaitToGet());
        TaskInfoModel.CompleteTask4Level(LevelInfoData.datas[1], "race", "more", "drift", 40f);
        Assert.True(TaskInfoModel.GetTaskInfoById(8).IsCompleted);
    }
}
