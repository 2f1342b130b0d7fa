/*
 * Scores each elimination round and passes the points to the game controller. It applies a combo
 * multiplier chosen by how many pieces were cleared, and shows floating score numbers taken from
 * an object pool, which fade out and are returned to the pool. XiaochuAddScole sets currentComble,
 * which later playPiaozi calls use to scale the numbers they display. Calling setCombo also sets
 * it.
 */
using UnityEngine;
using PathologicalGames;
using DG.Tweening;

namespace Assets.Scripts.Xiaochu
{
    public class ScoleManager
    {
        public static int nomalXiaochuScole = 10;
        public static int skillXiaochuScole=100;
        public static int triggleSkillScole=300;	

        public static float comble1 = 1.2f;
        public static float comble2 = 1.5f;
        public static float comble3 = 2.0f;
        
        /// <summary>
        /// Thresholds give these multipliers: fewer than 6 pieces ×1, 6–8 ×1.2, 9–11 ×1.5, 12 or
        /// more ×2.0.
        /// </summary>
        public static int comble1RequireNum = 6;
        public static int comble2RequireNum = 9;
        public static int comble3RequireNum = 12;
        
        private int skillNum;
        private int trigerSkillNum;
        private int totalXiaochuNum;
        private float currentComble=0.0f;
        private int totalScole=0;

        public static int jiesuanSkillScole=100;
        public static int jiesuanXiaochuScole=10;
        private AddNumToObject addNumToObject;

        private XiaochuControler xiaochuController;

        public ScoleManager(AddNumToObject addNumToObject, XiaochuControler xiaochuController)
        {
            this.addNumToObject = addNumToObject;
            this.xiaochuController = xiaochuController;
        }

        /// <summary>
        /// Every call resets the counters first, so the fields reflect only the latest round and
        /// nothing accumulates across calls.
        /// </summary>
        public void XiaochuAddScole(int totalNum, int skillNum, int trigerSkillNum)
        {
            this.skillNum = 0;
            this.trigerSkillNum = 0;
            totalXiaochuNum = 0;
            currentComble = 0;
            this.skillNum += skillNum;
            this.trigerSkillNum += trigerSkillNum;
            totalXiaochuNum += totalNum;
            if (this.totalXiaochuNum < comble1RequireNum)
            {
                currentComble = 1;
            }
            else if (this.totalXiaochuNum < comble2RequireNum)
            {
                currentComble = comble1;
            }
            else if (this.totalXiaochuNum < comble3RequireNum)
            {
                currentComble = comble2;
            }
            else 
            {
                currentComble = comble3;
            }
            // Pieces that are neither skill nor triggered count as normal. Example: totalNum 10,
            // skillNum 1, trigerSkillNum 0 falls in the 9–11 band (×1.5), giving (9·10 +
            // 1·100)·1.5 = 285. The int cast truncates any fraction.
            totalScole = (int)(((this.totalXiaochuNum - skillNum - trigerSkillNum) * nomalXiaochuScole + skillNum * skillXiaochuScole + trigerSkillNum * triggleSkillScole) * currentComble);
            xiaochuController.getGameCtrl().AddPoints(totalScole);
        }

        /// <summary>
        /// End-of-level bonus with no combo multiplier. Example: 5 pieces and 2 skills give 50 +
        /// 200 = 250. It overwrites totalScole, so getCurrentRoundScole then returns this bonus.
        /// </summary>
        public void AccountAddScole(int xiaochuNum, int skillNum)
        {
            this.totalScole = ScoleManager.jiesuanXiaochuScole * xiaochuNum + ScoleManager.jiesuanSkillScole * skillNum;
            xiaochuController.getGameCtrl().AddPoints(totalScole);
        }

        public int getCurrentRoundScole()
        {
            return totalScole;
        }

        /// <summary>
        /// type 1 is a normal piece, 2 a skill, 3 a triggered skill, 4 a settlement piece, and any
        /// other value a settlement skill. The shown value is the base score times the current
        /// currentComble. That field starts at 0, so numbers shown before any scoring read 0.
        /// </summary>
        public void playPiaozi(Vector3 vect, int type)
        {
            GameObject piaozi;
            if (type == 1)
            {
                piaozi = PoolManager.Pools["objectPool"].Spawn("piaoziNum1").gameObject;
                addNumToObject.setNum(piaozi.transform, (int)(ScoleManager.nomalXiaochuScole * currentComble), 1);
            }
            else if (type == 2)
            {
                piaozi = PoolManager.Pools["objectPool"].Spawn("piaoziNum2").gameObject;
                addNumToObject.setNum(piaozi.transform, (int)(ScoleManager.skillXiaochuScole * currentComble), 2);
            }
            else if (type == 3)
            {
                piaozi = PoolManager.Pools["objectPool"].Spawn("piaoziNum2").gameObject;
                addNumToObject.setNum(piaozi.transform, (int)(ScoleManager.triggleSkillScole * currentComble), 2);
            }
            else if (type == 4)
            {
                piaozi = PoolManager.Pools["objectPool"].Spawn("piaoziNum1").gameObject;
                addNumToObject.setNum(piaozi.transform, (int)(ScoleManager.jiesuanXiaochuScole * currentComble), 1);
            }
            else 
            {
                piaozi = PoolManager.Pools["objectPool"].Spawn("piaoziNum2").gameObject;
                addNumToObject.setNum(piaozi.transform, (int)(ScoleManager.jiesuanSkillScole * currentComble), 2);
            }
            piaozi.transform.position = vect;
            // Pooled objects come back with the alpha left at 0 by their last fade, so each
            // child's alpha is reset to 1 before reuse.
            for (int i = 0; i < piaozi.transform.childCount; i++)
            {
                piaozi.transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(piaozi.transform.GetChild(i).GetComponent<SpriteRenderer>().color.r,
                    piaozi.transform.GetChild(i).GetComponent<SpriteRenderer>().color.g, piaozi.transform.GetChild(i).GetComponent<SpriteRenderer>().color.b, 1.0f);
            }
            // The prefab needs children named add, num1, num2 and num3. All four fades share the
            // same 0.4 s delay and 0.3 s duration, so despawning on the "add" fade's completion
            // returns the object once every fade has finished.
            Tweener addFade = piaozi.transform.FindChild("add").GetComponent<SpriteRenderer>().DOFade(0f, 0.3f).SetDelay(0.4f);
            piaozi.transform.FindChild("num1").GetComponent<SpriteRenderer>().DOFade(0f, 0.3f).SetDelay(0.4f);
            piaozi.transform.FindChild("num2").GetComponent<SpriteRenderer>().DOFade(0f, 0.3f).SetDelay(0.4f);
            piaozi.transform.FindChild("num3").GetComponent<SpriteRenderer>().DOFade(0f, 0.3f).SetDelay(0.4f);
            addFade.OnComplete(() =>
            {
                PoolManager.Pools["objectPool"].Despawn(piaozi.transform);
            });
        }

        /// <summary>
        /// The int parameter allows only whole-number multipliers. The value lasts until the next
        /// XiaochuAddScole resets it.
        /// </summary>
        public void setCombo(int combe)
        {
            this.currentComble = combe;
        }
    }
}
