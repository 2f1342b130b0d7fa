/*
 * Top-layer basket piece. The constructor stores the tile type, grid position and top type, and
 * starts preDestoryCount and TextNum at destoryCount. When item is present, the constructor writes
 * that count onto it and links its TouchItem back to this basket; other code changes both counters
 * through their setters.
 */
using UnityEngine;
using UnityEngine.UI;
using PathologicalGames;

namespace Assets.Scripts.Xiaochu
{
		/// <summary>
		/// 果篮类型的对象
		/// </summary>
		public class FruitBasket : TopObject
		{
				/// <summary>
				/// 预可打碎次数，当连线之后，记录连线的可打碎次数，当数字变为0的时候，实行可打碎次数的组织将预打碎次数付给可打碎次数，
				/// </summary>
				private int preDestoryCount;

				private int textNum;

				public FruitBasket (int column, int row, GameObject item, XiaochuControler xiaochuControler, TopObjectType topType, int destoryCount, DataManager.TiledType tileType) : base (topType, item, destoryCount, xiaochuControler)
				{
						setTiledType (tileType);
						setX (column);
						setY (row);
						this.setTopType (topType);
						//设置预打碎次数和显示的数字
						this.preDestoryCount = destoryCount;
						this.TextNum = destoryCount;
						// item may be null, in which case the number display and the TouchItem
						// link are both skipped; TouchItem itself is optional too.
						if (item != null) {
								xiaochuControler.getAddnumToObject ().setNum (item.transform, destoryCount, 0);		//设置数字文本
								if (item.GetComponent<TouchItem> () != null) {
										item.GetComponent<TouchItem> ().setContainer (this);
								}
						}
			
				}

				public int TextNum {
						get {
								return this.textNum;
						}
						set {
								textNum = value;
						}
				}

				public void setPreDestoryCount (int num)
				{
						preDestoryCount = num;
				}

				public int getPreDestoryCount ()
				{
						return preDestoryCount;
				}
		}
}
