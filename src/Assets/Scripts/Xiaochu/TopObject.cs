/*
 * Represents an upper-layer obstacle on a board cell: its type, an optional sprite object and how
 * many hits remain. For the bingzhao and zhizhuwang types, the sprite is looked up by the type
 * name joined with the count, such as "bingzhao2". The constructor picks the initial sprite, but
 * later count changes only show if changeImage is called again.
 */
using UnityEngine;

namespace Assets.Scripts.Xiaochu
{
    public class TopObject : QipanCell
    {
        private TopObjectType topObjectType;
        public GameObject item;
        private int destoryCount;
        private DataManager.TiledType tiledType;

        public TopObject(TopObjectType type, GameObject item, int destoryCount, XiaochuControler controller)
            : base(controller)
        {
            this.topObjectType = type;
            this.xiaochuControler = controller;
            if (item != null)
            {
                this.item = item;
                // Uses the destoryCount parameter, so it works before the field is assigned on the
                // next line.
                changeImage(destoryCount, type);
            }
            this.destoryCount = destoryCount;
        }

        public TopObjectType getTopObjectType()
        {
            return this.topObjectType;
        }

        public GameObject getItem()
        {
            return this.item;
        }

        public void setIndex(int x, int y)
        {
            this.column = x;
            this.row = y;
        }

        public void setTopType(TopObjectType type)
        {
            this.topObjectType = type;
        }

        public int getDestoryCount()
        {
            return this.destoryCount;
        }

        /// <summary>
        /// Does not refresh the sprite; call changeImage with the new count to update it.
        /// </summary>
        public void setDestoryCount(int count)
        {
            this.destoryCount = count;
        }

        public void changeImage(int destoryCount, TopObjectType type)
        {
            // Other obstacle types keep whatever sprite their item already has.
            if (type == TopObjectType.bingzhao || type == TopObjectType.zhizhuwang)
            {
                // At a count of 0 or below, the sprite is left unchanged.
                if (destoryCount > 0)
                {
                    this.item.GetComponent<SpriteRenderer>().sprite = xiaochuControler.getXiaochuResouce().getSprite(type.ToString()+destoryCount);
                }
            }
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
