/*
 * Base type for a board cell: it holds the column (x), the row (y) and the controller that
 * TouchItem input handlers reach through the cell.
 */
using UnityEngine;
using Assets.Scripts.Xiaochu;

namespace Assets.Scripts.Xiaochu
{
    public class QipanCell
    {
        /// <summary>
        /// getX/setX map to column, and getY/setY map to row.
        /// </summary>
        public int column;
        public int row;
        public XiaochuControler xiaochuControler;

        public QipanCell(XiaochuControler xiaochuControler)
        {
            this.xiaochuControler = xiaochuControler;
        }

        public int getX()
        {
            return this.column;
        }

        public int getY()
        {
            return this.row;
        }

        public void setX(int x)
        {
            this.column = x;
        }

        public void setY(int y)
        {
            this.row = y;
        }
    }
}
