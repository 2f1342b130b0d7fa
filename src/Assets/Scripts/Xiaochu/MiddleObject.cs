/*
 * Holds the state of one middle-layer board cell: its grid position (inherited from QipanCell), an
 * optional scene GameObject, and type tags for piece, skill, obstacle and tile layout. The
 * constructor links the item's TouchItem back to this cell, so clicks on the sprite reach the
 * controller through it. The remaining methods only store and return values and do no validation.
 */
using UnityEngine;
using Assets.Scripts.Xiaochu;
using Assets.Scripts;

namespace Assets.Scripts.Xiaochu
{
    public class MiddleObject : QipanCell
    {
        /// <summary>
        /// Set only by the constructor; this class has no setter for it.
        /// </summary>
        MiddleType middleType;
        public GameObject item;
        XiaochuType xiaochuType;
        SkillType skillType;
        XiaochuZhangaiType zhangaiType;
        private DataManager.TiledType tiledType;


        /// <summary>
        /// A null item leaves the item field null and links no TouchItem, but the position is still
        /// recorded.
        /// </summary>
        public MiddleObject(MiddleType type, GameObject item, XiaochuControler xiaochuController, int x, int y)
            : base(xiaochuController)
        {
            this.middleType = type;
            if (item != null)
            {
                this.item = item;
                // Only items that carry a TouchItem get linked back to this cell; other items get
                // no input routing from here.
                if (this.item.GetComponent<TouchItem>() != null)
                {
                    this.item.GetComponent<TouchItem>().setContainer(this);
                }
            }
            setX(x);
            setY(y);
        }

        public MiddleType getMiddleType()
        {
            return this.middleType;
        }

        /// <summary>
        /// The piece type and the skill type are always assigned together.
        /// </summary>
        public void setXiaochuType(XiaochuType xiaochuType, SkillType skillType)
        {
            this.xiaochuType = xiaochuType;
            this.skillType = skillType;
        }

        public XiaochuZhangaiType getZhangaiType()
        {
            return this.zhangaiType;
        }

        public void setZhangaiType(XiaochuZhangaiType type)
        {
            this.zhangaiType = type;
        }

        public XiaochuType getXiaochuType()
        {
            return this.xiaochuType;
        }

        public SkillType getSkillType()
        {
            return this.skillType;
        }

        public GameObject getItem()
        {
            return this.item;
        }

        /// <summary>
        /// Writes column and row directly, the same as setX/setY, and does not move the item
        /// GameObject.
        /// </summary>
        public void setIndex(int x, int y)
        {
            this.column = x;
            this.row = y;
        }

        public void setTiledType(DataManager.TiledType type)
        {
            this.tiledType = type;
        }

        public DataManager.TiledType getTileType()
        {
            return this.tiledType;
        }
    }
}
