/*
 * Tracks one level goal: a tile type and how many remain, shown through a TaskSet. SetTask sets
 * both and clears finished, and UpdateTask subtracts collected pieces.
 */
using UnityEngine;
using DG.Tweening;

public class Task
{
    private DataManager.TiledType taskType;//任务类型
    public bool finished = false;
    public TaskSet taskSet;
    private int num;//任务数量

    public Task(TaskSet taskSet)
    {
        this.taskSet = taskSet;
    }

    public DataManager.TiledType TaskType
    {
        get
        {
            return taskType;
        }

        set
        {
            taskType = value;
        }
    }

    public int Num
    {
        get
        {
            return num;
        }

        set
        {
            num = value;
        }
    }

    public void SetTask(DataManager.TiledType type, int num)
    {
        TaskType = type;
        Num = num;
        taskSet.SetSprite(GetIconIndex(type));
        taskSet.SetTaskNum(num);
        finished = false;
    }

    /// <summary>
    /// The label tweens over one second towards the clamped value, while Num changes at once, so
    /// Num is correct even mid-animation. With Num 5 and num 7, the label runs from 5 to 0, and Num
    /// goes to -2, is clamped to 0, and the task is marked finished.
    /// </summary>
    public void UpdateTask(int num)
    {
        int resultNum = Num - num;
        if (resultNum < 0)
        {
            resultNum = 0;
        }
        DOVirtual.Float(Num, resultNum, 1f, NumUpdate);
        Num -= num;
        if (Num <= 0)
        {
            Num = 0;
            finished = true;
        }
    }

    private void NumUpdate(float num)
    {
        taskSet.SetTaskNum((int)num);
    }

    /// <summary>
    /// Gives the sprite slot in TaskSet's icon arrays for each type. Types not listed fall back to
    /// 0, the Leave icon.
    /// </summary>
    private int GetIconIndex(DataManager.TiledType type)
    {
        switch (type)
        {
            case DataManager.TiledType.Leave:
                return 0;
            case DataManager.TiledType.Water:
                return 1;
            case DataManager.TiledType.Flower:
                return 2;
            case DataManager.TiledType.Strawberry:
                return 3;
            case DataManager.TiledType.Mush:
                return 4;
            case DataManager.TiledType.Swamp:
                return 5;
            case DataManager.TiledType.Diamond:
                return 6;
            case DataManager.TiledType.Box:
                return 7;
            case DataManager.TiledType.Bomb:
                return 8;
            case DataManager.TiledType.FruitBasket:
                return 9;
            case DataManager.TiledType.Damage:
                return 10;
            case DataManager.TiledType.Ice:
                return 11;
            case DataManager.TiledType.JellyBlame:
                return 12;
            case DataManager.TiledType.Bulb:
                return 13;
            case DataManager.TiledType.Web:
                return 14;       
        }
        return 0;
    }
}
