/*
 * Tracks the tutorial in two parts: the UI state pair last set by TutorialTrigger, and one current
 * tutorial task taken from the task list. ReSetCurTutorial picks that task, and FinishCurTutorial
 * marks its action done. OverTheTask drops the task until the next list arrives.
 * CheckCurTaskAndUnFinished lets other code ask whether a given task still needs guiding.
 */
using UnityEngine;
using protocol;

/// <summary>
/// 新手引导：记下界面当前的引导状态，跟踪当前的引导任务（任务表里 TaskType 为 1 的任务）是否完成
/// </summary>
public class UITutorial : MonoBehaviour
{
    public static UITutorial instance;

    //引导所在的界面状态和子状态
    public int mPrimaryState;
    public int mSecondaryState;

    //当前引导任务，0 为没有
    int mCurTaskID;
    /// <summary>
    /// Starts true, so before any task is chosen the check below answers false.
    /// </summary>
    bool mCurTaskFinished = true;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public void TutorialTrigger(int primarystate, int secondarystate)
    {
        mPrimaryState = primarystate;
        mSecondaryState = secondarystate;
    }

    //清掉正在显示的引导
    public void ClearCurTutorial()
    {
        mPrimaryState = 0;
        mSecondaryState = 0;
    }

    //任务列表更新后，ID 最小的引导任务成为当前引导
    public void ReSetCurTutorial(PtCntUserTaskList tasklist)
    {
        // Reset first, so a list with no type-1 task, or a missing task table, leaves no current
        // tutorial.
        mCurTaskID = 0;
        mCurTaskFinished = true;
        if (TaskManager.TaskInfo_List == null)
            return;
        foreach (PtCntUserTaskInfo task in tasklist)
        {
            TaskManager.TaskInfo info;
            // Keeps the smallest ID among type-1 tasks; for example, tasks 12 and 7 give 7. IDs
            // missing from the table are skipped.
            if (TaskManager.TaskInfo_List.TryGetValue(task.TaskID, out info) && info.TaskType == 1
                && (mCurTaskID == 0 || task.TaskID < mCurTaskID))
            {
                mCurTaskID = task.TaskID;
                mCurTaskFinished = false;
            }
        }
    }

    public bool CheckCurTaskAndUnFinished(int taskid)
    {
        // Answers false for every id once the task is finished or dropped, including 0.
        return mCurTaskID == taskid && !mCurTaskFinished;
    }

    //引导要做的操作已完成
    public void FinishCurTutorial()
    {
        mCurTaskFinished = true;
    }

    //引导任务的奖励已领，等下一次任务列表
    public void OverTheTask()
    {
        mCurTaskID = 0;
        mCurTaskFinished = true;
    }

    //宠物属性达到满值（100）时完成当前引导
    public void CheckCurAttribute(EnumDogProp prop, int value)
    {
        // A value of 100 or more finishes the current tutorial; lower values change nothing.
        if (mCurTaskID != 0 && value >= 100)
            FinishCurTutorial();
    }
}
