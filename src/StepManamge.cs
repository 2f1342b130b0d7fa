/*
 * Holds the remaining move count for a level and copies it into a Text after each change.
 * UpdateStep takes one move, clamps at zero and returns false once none remain. So 1 becomes 0 and
 * returns false, and 0 stays 0 and also returns false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StepManamge
{
    private int stepNum = 0;
    public Text stepNumText;

    public StepManamge(Text stepNumText)
    {
        this.stepNumText = stepNumText;
    }

    public int StepNum
    {
        get
        {
            return stepNum;
        }

        set
        {
            stepNum = value;
        }
    }

    public void SetStep(int stepNum)
    {
        StepNum = stepNum;
        stepNumText.text = StepNum.ToString();
    }

    public bool UpdateStep()
    {
        StepNum = StepNum - 1;
        if (StepNum < 0)
        {
            StepNum = 0;
        }

        stepNumText.text = StepNum.ToString();
        if (StepNum <= 0)
        {
            return false;
        }

        return true;
    }

    public void AddStep(int num)
    {
        StepNum += num;
        stepNumText.text = StepNum.ToString();
    }
}
