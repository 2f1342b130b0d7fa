/*
 * Shows one target's icon and count.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskSet : MonoBehaviour
{
    public Text taskNum;
    public Image tarIcon;
    public Image tarLight;
    public Sprite[] taskIcon;
    public Sprite[] taskLight;

    int type;
    int num;
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Without tarIcon, the sprite goes on this object's own Image. Otherwise the icon and glow
    /// come from taskIcon and taskLight at the same index, so both arrays must cover that index.
    /// </summary>
    public void SetSprite(int type)
    {
        this.type = type;
        if (null == tarIcon)
        {
            GetComponent<Image>().sprite = taskIcon[type];
        }
        else
        {
            tarIcon.sprite = taskIcon[type];
            tarLight.sprite = taskLight[type];
        }
    }

    public void SetTaskNum(int num)
    {
        this.num = num;
        taskNum.text = num.ToString();
    }

    /// <summary>
    /// Changes only the label; GetTaskNum still returns the last int that was set.
    /// </summary>
    public void SetTaskNum(string num)
    {
        taskNum.text = num;
    }
    public int GetTaskType()
    {
        return type;
    }

    public int GetTaskNum()
    {
        return num;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
