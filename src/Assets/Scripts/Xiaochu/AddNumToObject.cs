using UnityEngine;

namespace Assets.Scripts.Xiaochu
{
    /// <summary>
    /// Writes a number as digit sprites on a target's children "num1", "num2", ... (num1 is the
    /// leftmost digit). kind 0 is the fruit basket count (two places), kind 1 and 2 the score
    /// pop-ups "piaoziNum1" and "piaoziNum2" (three places). The digit sprites are
    /// "addNum/num&lt;kind&gt;_&lt;digit&gt;", e.g. "addNum/num1_5".
    /// </summary>
    public class AddNumToObject
    {
        private Sprite[,] numSprites = new Sprite[3, 10];

        public AddNumToObject()
        {
            for (int kind = 0; kind < 3; kind++)
            {
                for (int i = 0; i < 10; i++)
                {
                    numSprites[kind, i] = Resources.Load<Sprite>("addNum/num" + kind + "_" + i);
                }
            }
        }

        /// <summary>
        /// Places past the number's length are hidden. A count below 0 (a basket's preview during a
        /// long chain) is shown as 0.
        /// </summary>
        public void setNum(Transform target, int num, int kind)
        {
            string digits = Mathf.Max(num, 0).ToString();
            int places = kind == 0 ? 2 : 3;
            for (int i = 0; i < places; i++)
            {
                Transform numChild = target.FindChild("num" + (i + 1));
                numChild.gameObject.SetActive(i < digits.Length);
                if (i < digits.Length)
                {
                    numChild.GetComponent<SpriteRenderer>().sprite = numSprites[kind, digits[i] - '0'];
                }
            }
        }
    }
}
