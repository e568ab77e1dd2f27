/*
 * Reads the task XML once into three dictionaries keyed by TaskID: task text and numbers,
 * condition text, and the award list built from each task's Award children. The tables are built
 * in locals and assigned together at the end, so the statics are either all null or all filled. A
 * non-null TaskInfo_List is what marks the load as done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 任务表：任务、任务条件和任务奖励，按任务ID查。LoadConfig 之前各表为 null
/// </summary>
public static class TaskManager
{
    //任务列表请求的种类
    public enum Task_List_Request_Type
    {
        Request_Type_ALL = 0,
    }

    public class TaskInfo
    {
        public string TaskName;
        public string TaskDesc;
        //0 普通任务（计入任务数），1 新手引导任务
        public int TaskType;
        //用钻石直接完成的价格
        public int FinishableCash;
    }

    public class TaskCondInfo
    {
        public string CondDesc;
    }

    public class TaskAwardInfo
    {
        public int GoodsID;
        public int Num;
    }

    public static Dictionary<int, TaskInfo> TaskInfo_List;
    public static Dictionary<int, TaskCondInfo> TaskCondInfo_List;
    //任务ID -> TaskAwardInfo 的列表
    public static Dictionary<int, ArrayList> TaskAwardInfo_List;

    /// <summary>
    /// 读任务表：<Task TaskID="" TaskName="" TaskDesc="" TaskType="" CondDesc="" FinishableCash=""><Award GoodsID="" Num=""/></Task>
    /// </summary>
    public static void LoadConfig(string configFile)
    {
        // If a load throws partway, the statics stay null and the next call reads the file again.
        if (TaskInfo_List != null)
            return;

        Dictionary<int, TaskInfo> tasks = new Dictionary<int, TaskInfo>();
        Dictionary<int, TaskCondInfo> conds = new Dictionary<int, TaskCondInfo>();
        Dictionary<int, ArrayList> awards = new Dictionary<int, ArrayList>();

        foreach (XmlElement element in HelperTool.LoadConfigRows(configFile, "Task"))
        {
            // A missing or non-numeric TaskID throws, because GetAttribute returns an empty string
            // that Convert.ToInt32 rejects. A repeated TaskID overwrites the earlier row in all
            // three tables.
            int taskid = Convert.ToInt32(element.GetAttribute("TaskID"));

            TaskInfo task = new TaskInfo();
            task.TaskName = element.GetAttribute("TaskName");
            task.TaskDesc = element.GetAttribute("TaskDesc");
            // Parsed with 0 passed as the fallback value.
            task.TaskType = HelperTool.ParseInt(element.GetAttribute("TaskType"), 0);
            task.FinishableCash = HelperTool.ParseInt(element.GetAttribute("FinishableCash"), 0);
            tasks[taskid] = task;

            TaskCondInfo cond = new TaskCondInfo();
            cond.CondDesc = element.GetAttribute("CondDesc");
            conds[taskid] = cond;

            // Every task gets a list, which is empty when there are no Award children; children
            // with other names are skipped.
            ArrayList awardlist = new ArrayList();
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child.Name != "Award")
                    continue;
                TaskAwardInfo award = new TaskAwardInfo();
                award.GoodsID = Convert.ToInt32(((XmlElement)child).GetAttribute("GoodsID"));
                award.Num = Convert.ToInt32(((XmlElement)child).GetAttribute("Num"));
                awardlist.Add(award);
            }
            awards[taskid] = awardlist;
        }

        TaskInfo_List = tasks;
        TaskCondInfo_List = conds;
        TaskAwardInfo_List = awards;
    }
}
