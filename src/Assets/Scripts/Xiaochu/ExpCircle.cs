/*
 * Fixed holder that pairs a scene object with its column and row; getX returns the column and getY
 * returns the row.
 */
using UnityEngine;

namespace Assets.Scripts.Xiaochu
{
		/// <summary>
		/// 成圆形遍历的一个容器对象
		/// </summary>
		public class ExpCircle
		{
				private GameObject item;
				private int column;

				private int row;

				public ExpCircle (GameObject item, int column, int row)
				{
						this.item = item;
						this.column = column;
						this.row = row;
				}

				public GameObject getItem ()
				{
						return this.item;
				}

				public int getX ()
				{
						return this.column;
				}

				public int getY ()
				{
						return this.row;
				}
		}
}
