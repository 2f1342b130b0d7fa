/*
 * Keeps the level's goals in creation order and passes collected tiles on to them.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaskManager
{
    public List<Task> task = new List<Task>();

    public void CreateTask(TaskSet taskSet)
    {
        task.Add(new Task(taskSet));
    }

    /// <summary>
    /// Every goal of that type receives num, so two goals of the same type both go down. Returns
    /// true only when every goal is finished, and also true for an empty list.
    /// </summary>
    public bool UpdateTask(DataManager.TiledType type, int num)
    {
        bool finish = true;
        for (int i = 0; i < task.Count; i++)
        {
            Task t = task[i];
            if (t.TaskType == type)
            {
                t.UpdateTask(num);
            }
            finish = finish && t.finished;
        }
        return finish;
    }

    /// <summary>
    /// Same update without the overall result.
    /// </summary>
    public void AddJellyBlame(DataManager.TiledType type, int num)
    {
        for (int i = 0; i < task.Count; i++)
        {
            Task t = task[i];
            if (t.TaskType == type)
            {
                t.UpdateTask(num);
            }
        }
    }

    public bool TaskFinished()
    {
        bool finish = true;
       
        for (int i = 0; i < task.Count; i++)
        {
            finish = finish && task[i].finished;
        }
        return finish;
    }

    /// <summary>
    /// index must be in range; negative counts read as 0.
    /// </summary>
    public int GetTaskNum(int index)
    {
        Task t = task[index];
        return t.Num > 0 ? t.Num : 0;
    }
}
