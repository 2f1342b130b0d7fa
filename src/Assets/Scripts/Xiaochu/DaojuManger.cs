/*
 * Runs the player's board items (hammer, brush, force swap, magic and resetEffect) and the timed
 * blast waves of skill pieces, reading and writing the top, middle and bottom layers of each cell
 * through XiaochuControler. setDaojuType arms an item and shows its help panel. An effect method
 * then checks the tapped cell: if the cell is rejected, playInable shows a shaking marker;
 * otherwise the board is changed and useSkillSuccessful disarms the item. Blast coroutines walk
 * outward from a cell and pass each cell they reach to triggerExp. The hammerUsing and
 * rightFalling flags let decideHammerExpFalling hold the fall until explosions stop; force swap
 * keeps a two-step pick in swap1 and swap2, and the brush keeps its cell in brushIndex until
 * changeColor runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using PathologicalGames;
using DG.Tweening;

namespace Assets.Scripts.Xiaochu
{
		/// <summary>
		/// Holds no Unity component of its own; one instance wraps a XiaochuControler, and all
		/// board reads and writes go through that controller's arrays.
		/// </summary>
		public class DaojuManger
		{
				private XiaochuControler xiaochuControler;
				private DaojuType type;

				/// <summary>
				/// First piece picked by forceSwapEffectTouchDown; it is cleared only when a swap
				/// completes.
				/// </summary>
				private XiaochuObject swap1;

				/// <summary>
				/// Second, adjacent piece picked by forceSwapEffectMoveIn; it is set and cleared
				/// within that same call.
				/// </summary>
				private XiaochuObject swap2;

				/// <summary>
				/// Cell picked by brushEffect, stored as (column, row). changeColor reads it back,
				/// so brushEffect must run first for the intended cell.
				/// </summary>
				private Vector2 brushIndex;//记录地刷的位置

				/// <summary>
				/// Set after the hammer clears a monster; decideHammerExpFalling reads it to start
				/// a delayed fall.
				/// </summary>
				private bool hammerUsing;

				private GameObject daojuShuoming;//技能说明

				/// <summary>
				/// Cleared by triggerExp and the blast coroutines, and set by
				/// decideHammerExpFalling. If it is false again when that method's 0.3 s delay
				/// ends, the fall is skipped.
				/// </summary>
				private bool rightFalling;//伤害是否都计算结束了



				public DaojuManger (XiaochuControler xiaochuControler)
				{
						this.xiaochuControler = xiaochuControler;
						// The scene must contain an object with this tag, because the next line
						// and setDaojuType dereference it.
						daojuShuoming = GameObject.FindGameObjectWithTag ("daojushuoming");
						// First sibling means UI siblings under the same parent are drawn over it.
						daojuShuoming.transform.SetAsFirstSibling ();			//将技能说明放到最后面
						// Starting with none hides the panel and stores none as the armed item.
						setDaojuType (DaojuType.none);
				}

				public GameObject DaojuShuoming {
						get {
								return this.daojuShuoming;
						}
						set {
								daojuShuoming = value;
						}
				}

				/// <summary>
				/// 记录锤子是否使用
				/// </summary>
				/// <value><c>true</c> if hammer using; otherwise, <c>false</c>.</value>
				public bool HammerUsing {
						get {
								return this.hammerUsing;
						}
						set {
								hammerUsing = value;
						}
				}

				public bool RightFalling {
						get {
								return this.rightFalling;
						}
						set {
								rightFalling = value;
						}
				}

				public Vector2 BrushIndex {
						get {
								return this.brushIndex;
						}
						set {
								brushIndex = value;
						}
				}
				/// <summary>
				/// 设置当前道具的类型
				/// </summary>
				/// <param name="type">Type.</param>
				public void setDaojuType (DaojuType type)
				{
						// Each armed item shows the panel and writes its hint into the Text on the
						// panel's first child. A type not listed here leaves the panel as it was,
						// but it is still stored below.
						if (type == DaojuType.none) {//如果现在什么技能都没有使用
								daojuShuoming.gameObject.SetActive (false);
						} else if (type == DaojuType.hammer) {//如果是锤子的话，显示锤子技能
								daojuShuoming.gameObject.SetActive (true);
								daojuShuoming.transform.GetChild (0).GetComponent <Text> ().text = "点击任意砖块敲碎他吧！";
								
						} else if (type == DaojuType.brush) {//如果时地刷的话，显示地刷的技能
								daojuShuoming.gameObject.SetActive (true);
								daojuShuoming.transform.GetChild (0).GetComponent <Text> ().text = "点击任意普通砖块改变颜色！";
						} else if (type == DaojuType.forceSwap) {
								daojuShuoming.gameObject.SetActive (true);
								daojuShuoming.transform.GetChild (0).GetComponent <Text> ().text = "拖动任意物体与周围的砖块交换位置吧！";
						} else if (type == DaojuType.magic) {
								daojuShuoming.gameObject.SetActive (true);
								daojuShuoming.transform.GetChild (0).GetComponent <Text> ().text = "点击普通砖块把他变成技能砖块把！";
						}
						// hammerEffect, magicEffect, forceSwapEffectTouchDown and brushEffect
						// check this value and do nothing unless it matches their item.
						this.type = type;
				}
				public DaojuType getDaojuType ()
				{
						return type;
				}
				/// <summary>
				/// 判断锤子在该位置是否不可用，不可用时播放失败的特效
				/// </summary>
				/// <returns><c>true</c>, if play inable was decided, <c>false</c> otherwise.</returns>
				/// <param name="i">The index.</param>
				/// <param name="j">J.</param>
				private bool decidePlayInable (int i, int j)
				{
						//如果为空的话，插入锤子特效
						if (xiaochuControler.getMiddleObject () [i, j].getMiddleType () == MiddleType.none &&
								xiaochuControler.getTopObjects () [i, j].getTopObjectType () == TopObjectType.none &&
								xiaochuControler.getButtomObject () [i, j].getButtomType () == ButtomObjectType.none) {
								// Rejected because all three layers of the cell are empty.
								playInable (i, j, "hammerInable");
								return true;
						} else {//如果不为空的话
								// A cell that is not empty is rejected only for these middle
								// pieces. A demo or bomb is rejected even when a top object covers
								// it, and a top or bottom object over any other middle piece lets
								// the hammer through.
								if (xiaochuControler.getMiddleObject () [i, j].getMiddleType () == MiddleType.xiaochuObject ||
										xiaochuControler.getMiddleObject () [i, j].getMiddleType () == MiddleType.zhangai) {
										if (xiaochuControler.getMiddleObject () [i, j].getMiddleType () == MiddleType.xiaochuObject) {
												//如果当前是小怪
												if (xiaochuControler.getMiddleObject () [i, j].getXiaochuType () == XiaochuType.demo ||
														xiaochuControler.getMiddleObject () [i, j].getXiaochuType () == XiaochuType.bomb) {//如果当前是主角或者炸弹，则说明主角或者炸弹是不可玩的
														playInable (i, j, "hammerInable");
														return true;
												}
										} else if (xiaochuControler.getMiddleObject () [i, j].getZhangaiType () == XiaochuZhangaiType.caodui) {//如果is障碍的话，并当前障碍是草堆的话，那么就是播放悔改的特效
												playInable (i, j, "hammerInable");
												return true;
										}
								} 
						}
						// Usable cell: the caller goes on to strike it.
						return false;
				}

				/// <summary>
				/// 锤子特效，当鼠标击中小乘的是实现方法
				/// </summary>
				/// <returns>The effect.</returns>
				/// <param name="i">The index.</param>
				/// <param name="j">J.</param>
				public IEnumerator hammerEffect (int i, int j)
				{
						// useSkillSuccessful runs before the 0.4 s wait, so the item is already
						// disarmed; a second tap during the wait fails the type check instead of
						// striking again.
						if (type == DaojuType.hammer && !decidePlayInable (i, j)) {
						
								useSkillSuccessful ();	//使用技能成功
								// The strike effect is shifted 0.2 units left of the cell centre.
								xiaochuControler.playEffect ("hammerEffect", xiaochuControler.indexToLocalPositionXiaochu (i, j) - new Vector3 (0.2f, 0, 0));
								yield return new WaitForSeconds (0.4f);
								//如果第一层为毛球或者冰冻的话
								if (xiaochuControler.getTopObjects () [i, j].getTopObjectType () != TopObjectType.none) {
										// Only the top object is removed; the middle piece under
										// it stays, and pieces then fall.
										xiaochuControler.destoryMaoqiuAndBingzhao (i, j);
										xiaochuControler.destoryBasketAndZhizhuwang (i, j, 1, false);
	
										fallingObject ();
								} else if (xiaochuControler.getMiddleObject () [i, j].getMiddleType () != MiddleType.none) {//如果中间不为空的话
										if (xiaochuControler.getMiddleObject () [i, j].getMiddleType () == MiddleType.xiaochuObject) {//如果中间是小怪的话
												// Bombs never reach this point, because
												// decidePlayInable rejects them.
												if (xiaochuControler.getMiddleObject () [i, j].getXiaochuType () != XiaochuType.demo) {//如果不是主角的话
														// Only normal and kuoshan pieces start a fall here.
														// For the three line-blast skills no fall is started
														// in this method, and play is switched off before
														// their blast begins.
														bool nomalObject = false;//技能控制是否播放falling的时候用的

														GameObject effect = xiaochuControler.playEffect ("zhadanbaozha", xiaochuControler.indexToLocalPositionXiaochu (i, j));
														xiaochuControler.playSound ("Sound_bombhs", effect);

														// The cleared piece counts once towards its tile
														// type and gives a combo of 1.
														xiaochuControler.recordXiaochuCount (xiaochuControler.getMiddleObject () [i, j].getTileType (), 1);				//记录怪的种类
														xiaochuControler.ScoleManger.setCombo (1);		//失误算作一个combo
	
														if (xiaochuControler.getMiddleObject () [i, j].getSkillType () == SkillType.normal) {//假如是普通的小怪，则直接爆炸，不考虑爆炸的结果
																nomalObject = true;
																xiaochuControler.ScoleManger.AccountAddScole (1, 0);		//普通的分数只算2的倍数
																xiaochuControler.ScoleManger.playPiaozi (xiaochuControler.indexToLocalPositionXiaochu (i, j), 4);

														} else if (xiaochuControler.getMiddleObject () [i, j].getSkillType () == SkillType.kuoshan) {//假如是扩散的小怪，则小怪自身爆炸，而且他周围的一圈小怪爆炸
																nomalObject = true;
																xiaochuControler.ScoleManger.AccountAddScole (0, 1);		//只算一个技能砖块的分数
																xiaochuControler.ScoleManger.playPiaozi (xiaochuControler.indexToLocalPositionXiaochu (i, j), 5);

														} else if (xiaochuControler.getMiddleObject () [i, j].getSkillType () == SkillType.hengxiao) {//假如是横向炸怪，则实现横向闪电爆炸逻辑
																xiaochuControler.setCanplay (false);
																xiaochuControler.hammerHengExp (i, j);
														} else if (xiaochuControler.getMiddleObject () [i, j].getSkillType () == SkillType.shizi) {
																xiaochuControler.setCanplay (false);
																xiaochuControler.hammerShiziExp (i, j);
														} else if (xiaochuControler.getMiddleObject () [i, j].getSkillType () == SkillType.zhongxiao) {
																xiaochuControler.setCanplay (false);
																xiaochuControler.hammerShuExp (i, j);
														}
														//清空当前对象
														xiaochuControler.DespawnXiaochuObject (xiaochuControler.getMiddleObject () [i, j]);
														// The slot gets an empty middle object right after
														// the despawn, so later reads of this cell see
														// MiddleType.none instead of the pooled piece.
														xiaochuControler.getMiddleObject () [i, j] = xiaochuControler.creatEmptyMiddleObject (i, j);

														//销毁周围的造型
														xiaochuControler.destoryZaoze (i, j);

														//销毁家的连线障碍
														xiaochuControler.destoryRoundLianxianZhangai (i, j);
														//锤子状态为使用成功
														HammerUsing = true;
														if (nomalObject) {
																fallingObject ();
														}

												}
										} else if (xiaochuControler.getMiddleObject () [i, j].getMiddleType () == MiddleType.zhangai) {//如果是小怪障碍
							
												//如果是草堆的话，不做处理
												if (xiaochuControler.getMiddleObject () [i, j].getZhangaiType () != XiaochuZhangaiType.caodui) {//如果不是草堆的话，销毁小怪障碍
														// A caodui stays in place; any other obstacle is
														// destroyed, together with the lianxian obstacles
														// around it.
														xiaochuControler.destoryXiaochuZhangai (i, j);

														//销毁周围的连线障碍
														xiaochuControler.destoryRoundLianxianZhangai (i, j);
														fallingObject ();
												}
										}
								} else if (xiaochuControler.getButtomObject () [i, j].getButtomType () == ButtomObjectType.zaoze) {//如果是下过的话，并且是造型的话
				
										// This layer is reached only when the top and middle
										// layers are both empty.
										xiaochuControler.destoryZaoze (i, j);

										//销毁周围的连线障碍
										xiaochuControler.destoryRoundLianxianZhangai (i, j);
										fallingObject ();

								}
						}
				}

				/// <summary>
				/// 销毁一点周围的障碍方法，除在九连线障碍
				/// </summary>
				/// <param name="x">The x coordinate.</param>
				/// <param name="y">The y coordinate.</param>
				public void destoryRoundZhangai (int x, int y)
				{
						// Each of the four orthogonal neighbours is visited only if it is on the
						// board: x within 0..getMaxColumn()-1 and y within 0..getMaxRow()-1.
						// Example at (0,2): the left neighbour is skipped, and (1,2), (0,1) and
						// (0,3) are tried, the last only if there are at least four rows.
						if (x - 1 >= 0) {
								destoryZhangai (x, y, x - 1, y);
						}
			
						if (x + 1 < xiaochuControler.getMaxColumn ()) {
								destoryZhangai (x, y, x + 1, y);
						}
			
						if (y - 1 >= 0) {
								destoryZhangai (x, y, x, y - 1);
						}
			
						if (y + 1 < xiaochuControler.getMaxRow ()) {
								destoryZhangai (x, y, x, y + 1);
						}
				}

				private void destoryZhangai (int x, int y, int m, int n)
				{
						// A neighbour is cleared only when havaLianxianZhangai reports no lianxian
						// obstacle between the two cells; its obstacle, present and top object are
						// then destroyed in that order.
						if (!xiaochuControler.havaLianxianZhangai (new Vector2 (x, y), new Vector2 (m, n))) {//如果不存在连线障碍
								xiaochuControler.destoryXiaochuZhangai (m, n);
								xiaochuControler.destoryPresent (m, n);
								xiaochuControler.destoryMaoqiuAndBingzhao (m, n);		
						}
				}



				/// <summary>
				/// 横向扩展技能的实现方法
				/// </summary>
				/// <returns>The xiao use.</returns>
				public IEnumerator hengXiaoUse (int i, int j)
				{
						// The skill piece itself is scored once before the wave starts; its own
						// cell is never passed to triggerExp here.
						xiaochuControler.ScoleManger.AccountAddScole (0, 1);		//只算一个技能砖块的分数
						xiaochuControler.ScoleManger.playPiaozi (xiaochuControler.indexToLocalPositionXiaochu (i, j), 5);

						// Cleared up front so that a pending decideHammerExpFalling check skips
						// its fall while the wave runs.
						rightFalling = false;
			
						// Step m waits 0.2 s, then hits the cells m columns to the right and left,
						// skipping any off the board. Example with power 2 at column 1: step 1
						// hits columns 2 and 0, step 2 hits column 3 only. Passing 1 makes a
						// hengxiao or zhongxiao piece that gets hit run hammerShuExp.
						for (int m=1; m<=xiaochuControler.getHengExpPower(); m++) {
								yield return new WaitForSeconds (0.2f);
								xiaochuControler.playSound ("Sound_bombhs", xiaochuControler.gameObject);
								if (i + m < xiaochuControler.getMaxColumn ()) {
										triggerExp (i + m, j, 1);
								} 
				
								if (i - m >= 0) {
										triggerExp (i - m, j, 1);
								}

						} 

				}

				/// <summary>
				/// 纵向扩展小怪的爆炸方法
				/// </summary>
				/// <returns>The xiao use.</returns>
				/// <param name="i">The index.</param>
				/// <param name="j">J.</param>
				public IEnumerator shuXiaoUse (int i, int j)
				{
						
						xiaochuControler.ScoleManger.AccountAddScole (0, 1);		//只算一个技能砖块的分数
						xiaochuControler.ScoleManger.playPiaozi (xiaochuControler.indexToLocalPositionXiaochu (i, j), 5);

						rightFalling = false;
			
						// Same stepping as hengXiaoUse, but along the row index. Passing 2 makes a
						// line piece that gets hit run hammerHengExp.
						for (int m=1; m<=xiaochuControler.getShuExpPower(); m++) {
								yield return new WaitForSeconds (0.2f);
								xiaochuControler.playSound ("Sound_bombhs", xiaochuControler.gameObject);
								if (j + m < xiaochuControler.getMaxRow ()) {
										triggerExp (i, j + m, 2);
								} 
				
								if (j - m >= 0) {
										triggerExp (i, j - m, 2);
								}

						} 
				}

				/// <summary>
				/// 十字形小怪爆炸方法
				/// </summary>
				/// <returns>The xiao use.</returns>
				/// <param name="i">The index.</param>
				/// <param name="j">J.</param>
				public IEnumerator shiziXiaochuUse (int i, int j)
				{
						
						xiaochuControler.ScoleManger.AccountAddScole (0, 1);		//只算一个技能砖块的分数
						xiaochuControler.ScoleManger.playPiaozi (xiaochuControler.indexToLocalPositionXiaochu (i, j), 5);

						rightFalling = false;
			
						// Each step hits up to four cells, m away in each direction, with the same
						// bounds checks and expType values as the one-way blasts.
						for (int m=1; m<=xiaochuControler.getShiziExpPower(); m++) {
								yield return new WaitForSeconds (0.2f);
								xiaochuControler.playSound ("Sound_bombhs", xiaochuControler.gameObject);
								if (i + m < xiaochuControler.getMaxColumn ()) {
										triggerExp (i + m, j, 1);
								} 
				
								if (i - m >= 0) {
										triggerExp (i - m, j, 1);
								}
				
								if (j + m < xiaochuControler.getMaxRow ()) {
										triggerExp (i, j + m, 2);
								} 
				
								if (j - m >= 0) {
										triggerExp (i, j - m, 2);
								}
						} 
				}

				/// <summary>
				/// 范围炸弹使用方法，范围为
				/// </summary>
				/// <returns>The use.</returns>
				/// <param name="origionX">Origion x.</param>
				/// <param name="origionY">Origion y.</param>
				public IEnumerator bombUse (int origionX, int origionY)
				{

						// This method does not set rightFalling itself; each triggerExp call below
						// clears it.
						xiaochuControler.ScoleManger.AccountAddScole (0, 1);		//只算一个技能砖块的分数

						// Rings of cells at Manhattan distance 1, 2, …, 2*getMaxColumn()-2 from
						// the origin are hit one ring every 0.2 s, and the origin (distance 0) is
						// never hit. Example with 7 columns and origin (3,3): the first ring is
						// (2,3), (4,3), (3,2) and (3,4), and the last distance is 12. The upper
						// bound uses the column count only.
						for (int distance=1; distance<(xiaochuControler.getMaxColumn() * 2 - 1); distance++) {
								yield return new WaitForSeconds (0.2f);							
								for (int i=0; i<xiaochuControler.getMaxColumn(); i++) {
										for (int j=0; j<xiaochuControler.getMaxRow(); j++) {
												//取得距离
												if (Mathf.Abs (i - origionX) + Mathf.Abs (j - origionY) == distance) {	//如果与原点的距离为一个单位距离，则实现可爆炸方法
														// With expType 3, a line piece that gets hit starts
														// no follow-up hammerShuExp or hammerHengExp; shizi
														// and bomb pieces still chain.
														triggerExp (i, j, 3);
												}
												
										}
								}
						}
			
				}

				public void triggerExp (int i, int j, int expType)
				{
						// Clearing this makes any pending decideHammerExpFalling delay skip its
						// fall, so pieces wait until the blasts stop.
						rightFalling = false;
						// Lianxian obstacles around the cell are cleared before the hit and again
						// after a monster is removed.
						xiaochuControler.destoryRoundLianxianZhangai (i, j);
			
						// Only one layer is hit per call, in the same order as the hammer: top,
						// else middle, else a bottom zaoze.
						if (xiaochuControler.getTopObjects () [i, j].getTopObjectType () != TopObjectType.none) {		//当有毛球或者蜘蛛网的时候，销毁触碰
								xiaochuControler.destoryMaoqiuAndBingzhao (i, j);
								xiaochuControler.destoryBasketAndZhizhuwang (i, j, 5, false);
						} else if (xiaochuControler.getMiddleObject () [i, j].getMiddleType () != MiddleType.none) {//如果中心点不为空的话
								if (xiaochuControler.getMiddleObject () [i, j].getMiddleType () == MiddleType.xiaochuObject) {//如果中间是小怪的话
										if (xiaochuControler.getMiddleObject () [i, j].getXiaochuType () != XiaochuType.demo) {//如果不是主角的话
												xiaochuControler.playEffect ("zhadanbaozha", xiaochuControler.indexToLocalPositionXiaochu (i, j));
												xiaochuControler.recordXiaochuCount (xiaochuControler.getMiddleObject () [i, j].getTileType (), 1);
												//销毁该点的造型
												xiaochuControler.destoryZaoze (i, j);

												//如果是炸弹类型的小怪，爆炸不加分数
												if (xiaochuControler.getMiddleObject () [i, j].getXiaochuType () == XiaochuType.bomb) {
														// A bomb that gets hit chains its own explosion
														// through hammerBombExp and adds no score.
														xiaochuControler.hammerBombExp (i, j);
												} else {//其他类型，加分
														//计算分数并加上爆炸特效
														if (xiaochuControler.getMiddleObject () [i, j].getSkillType () == SkillType.normal) {//假如是普通的小怪，则直接爆炸，不考虑爆炸的结果
																xiaochuControler.ScoleManger.AccountAddScole (1, 0);		//普通的分数只算2的倍数
																xiaochuControler.ScoleManger.playPiaozi (xiaochuControler.indexToLocalPositionXiaochu (i, j), 4);
														} else if (xiaochuControler.getMiddleObject () [i, j].getSkillType () == SkillType.kuoshan) {//假如是扩散的小怪，则小怪自身爆炸，而且他周围的一圈小怪爆炸
																xiaochuControler.ScoleManger.AccountAddScole (0, 1);		//只算一个技能砖块的分数
																xiaochuControler.ScoleManger.playPiaozi (xiaochuControler.indexToLocalPositionXiaochu (i, j), 5);
														} else if (xiaochuControler.getMiddleObject () [i, j].getSkillType () == SkillType.hengxiao || xiaochuControler.getMiddleObject () [i, j].getSkillType () == SkillType.zhongxiao) {//假如是横向炸怪或者纵向炸怪，则实现横向闪电爆炸逻辑
																// A line piece that gets hit fires along the other
																// axis: expType 1 (from horizontal sweeps) calls
																// hammerShuExp, and expType 2 (from vertical sweeps)
																// calls hammerHengExp.
																if (expType == 1) {
																		xiaochuControler.hammerShuExp (i, j);
																} else if (expType == 2) {
																		xiaochuControler.hammerHengExp (i, j);
																}
														} else if (xiaochuControler.getMiddleObject () [i, j].getSkillType () == SkillType.shizi) {
																xiaochuControler.hammerShiziExp (i, j);
														}
												}

												//清空当前对象
												xiaochuControler.DespawnXiaochuObject (xiaochuControler.getMiddleObject () [i, j]);
												// As in hammerEffect, the slot is emptied straight
												// after the despawn.
												xiaochuControler.getMiddleObject () [i, j] = xiaochuControler.creatEmptyMiddleObject (i, j);
									
												//销毁周围的连线障碍
												xiaochuControler.destoryRoundLianxianZhangai (i, j);
										}
					
								} else if (xiaochuControler.getMiddleObject () [i, j].getMiddleType () == MiddleType.zhangai) {//如果是小怪障碍
										if (xiaochuControler.getMiddleObject () [i, j].getZhangaiType () != XiaochuZhangaiType.caodui) {//如果不是草堆的话，销毁小怪障碍
												xiaochuControler.destoryXiaochuZhangai (i, j);
									
												//销毁周围的连线障碍
												xiaochuControler.destoryRoundLianxianZhangai (i, j);
										}
								}
						} else if (xiaochuControler.getButtomObject () [i, j].getButtomType () == ButtomObjectType.zaoze) {//如果是下过的话，并且是造型的话
				
								xiaochuControler.destoryZaoze (i, j);
						
								//销毁周围的连线障碍
								xiaochuControler.destoryRoundLianxianZhangai (i, j);			
						}
				}

				/// <summary>
				/// 魔法棒的实现方法
				/// </summary>
				public void magicEffect (int i, int j)
				{
						// Only middle monsters with no top object can be changed; bomb, demo and
						// present types are rejected with the magic fail marker.
						if (type == DaojuType.magic) {
								if (xiaochuControler.getMiddleObject () [i, j].getMiddleType () == MiddleType.xiaochuObject && xiaochuControler.getTopObjects () [i, j].getTopObjectType () == TopObjectType.none) {
										XiaochuObject xiao = xiaochuControler.getMiddleObject () [i, j] as XiaochuObject;
										if (xiao.getXiaochuType () != XiaochuType.bomb && xiao.getXiaochuType () != XiaochuType.demo && xiao.getXiaochuType () != XiaochuType.present) {
												//先回收掉当前小怪
												xiaochuControler.DespawnXiaochuObject (xiaochuControler.getMiddleObject () [i, j]);

												//创建一个新的小怪物体
												DataManager.TiledType tiledType = xiaochuControler.getMiddleObject () [i, j].getTileType ();
												// The tile type was read above from the slot after
												// the despawn; the slot still holds the old object
												// until the assignment below. The new piece keeps
												// that tile type and takes the skill and xiaochu
												// type that getPetSkillIfm gives for it; its pool
												// key is the two enum names joined.
												SkillType sType = xiaochuControler.getPetSkillIfm (tiledType).getSkillType ();
												XiaochuType xType = xiaochuControler.getPetSkillIfm (tiledType).getXiaochuType ();
												xiaochuControler.getMiddleObject () [i, j] = xiaochuControler.creatXiaochuObjectFromPool (xType.ToString () + sType.ToString (), i, j, xType, sType, (xiaochuControler.indexToLocalPositionXiaochu (i, j)));
										
												// The item is disarmed only after a successful
												// change; a rejected tap leaves it armed.
												useSkillSuccessful ();
										} else {
												playInable (i, j, "magicInable");
										}
								} else {
										playInable (i, j, "magicInable");
								}
						}
			
				}

				/// <summary>
				/// 重排棋盘的实现方法
				/// </summary>
				public void resetEffect ()
				{
						// The reset runs only while the controller allows play; it does not depend
						// on the armed item.
						if (xiaochuControler.getCanplay ()) {
								xiaochuControler.reSetQipan ();
						}	
				}



				/// <summary>
				/// 强制交换方法，按下第一个小怪的鼠标时候
				/// </summary>
				/// <param name="i">The index.</param>
				/// <param name="j">J.</param>
				public void forceSwapEffectTouchDown (int i, int j)
				{
						// The first pick must be a middle monster with no top object that is
						// neither a bomb nor a present; demos are allowed.
						if (type == DaojuType.forceSwap) {
								if (xiaochuControler.getMiddleObject () [i, j].getMiddleType () == MiddleType.xiaochuObject &&
										xiaochuControler.getMiddleObject () [i, j].getXiaochuType () != XiaochuType.bomb &&
										xiaochuControler.getMiddleObject () [i, j].getXiaochuType () != XiaochuType.present &&
										xiaochuControler.getTopObjects () [i, j].getTopObjectType () == TopObjectType.none) {
										// Nothing moves yet; the swap happens when
										// forceSwapEffectMoveIn gets a valid neighbour.
										swap1 = xiaochuControler.getMiddleObject () [i, j] as XiaochuObject;
								} else {
										playInable (i, j, "forSwapInable");
								}
						}
				}
				/// <summary>
				/// Forces the swap effect move in.  只有当第一次选中有效物体的时候才会生效
				/// </summary>
				/// <param name="i">The index.</param>
				/// <param name="j">J.</param>
				public void forceSwapEffectMoveIn (int i, int j)
				{

						// This works only after a valid first pick. Because swap1 is kept after a
						// rejected target, the next cell entered can still complete the swap.
						// Entering the first cell again fails the adjacency test and shows the
						// fail marker.
						if (swap1 != null) {
								MiddleObject midder = xiaochuControler.getMiddleObject () [i, j];
								if (midder.getMiddleType () == MiddleType.xiaochuObject &&
										midder.getXiaochuType () != XiaochuType.bomb &&
										midder.getXiaochuType () != XiaochuType.present &&
										xiaochuControler.getTopObjects () [i, j].getTopObjectType () == TopObjectType.none) {
										// Orthogonal neighbours only. Example with swap1 at (2,3):
										// (2,4) has the same x and a y difference of 1, so it is
										// accepted; (3,4) differs on both axes and is rejected.
										if ((swap1.getX () == midder.getX () && Mathf.Abs (swap1.getY () - midder.getY ()) == 1) || (swap1.getY () == midder.getY () && Mathf.Abs (swap1.getX () - midder.getX ()) == 1)) {
												swap2 = xiaochuControler.getMiddleObject () [i, j] as XiaochuObject;
										} else {
												playInable (i, j, "forSwapInable");
										}
								} else {
										playInable (i, j, "forSwapInable");
								}
						}

						// Both picks are cleared before the board changes, so a further move-in
						// cannot reuse them.
						if (swap1 != null && swap2 != null) {
								int x1 = swap1.getX ();
								int y1 = swap1.getY ();
								int x2 = swap2.getX ();
								int y2 = swap2.getY ();
								//交换两者的位置
								swap1 = null;
								swap2 = null;
								useSkillSuccessful ();
								// The two array entries are exchanged and each piece is given its
								// new index; the pieces' transforms are moved afterwards by the
								// tweens.
								XiaochuObject temp = xiaochuControler.getMiddleObject () [x1, y1] as XiaochuObject;
								xiaochuControler.getMiddleObject () [x1, y1] = xiaochuControler.getMiddleObject () [x2, y2];
								xiaochuControler.getMiddleObject () [x1, y1].setIndex (x1, y1);
								xiaochuControler.getMiddleObject () [x2, y2] = temp;
								xiaochuControler.getMiddleObject () [x2, y2].setIndex (x2, y2);
					
								//设置过场景的时候，不可点击，在动画执行完成后，可点击
								xiaochuControler.setCanplay (false);
					
								// Both pieces tween to their new cells over 0.3 s. Only the first
								// tween's OnComplete turns play back on and runs collectDemo on
								// both cells; this relies on both tweens having the same 0.3 s
								// length.
								Tweener tweener = xiaochuControler.getMiddleObject () [x1, y1].item.transform.DOMove (xiaochuControler.indexToLocalPositionXiaochu (x1, y1), 0.3f);
								xiaochuControler.getMiddleObject () [x2, y2].item.transform.DOMove (xiaochuControler.indexToLocalPositionXiaochu (x2, y2), 0.3f);
								tweener.OnComplete (() => {
										xiaochuControler.setCanplay (true);
										collectDemo (x1, y1);
										collectDemo (x2, y2);
						
								});
				
						}

				}

				/// <summary>
				/// download后的下降方法
				/// </summary>
				public void fallingObject ()
				{
						// The two false flags are passed to the controller's fallingObject
						// unchanged.
						xiaochuControler.fallingObject (false, false);
				}

				/// <summary>
				/// 收集当前在指定范围内的小乘，
				/// </summary>
				/// <param name="x">The x coordinate.</param>
				/// <param name="y">The y coordinate.</param>
				private void collectDemo (int x, int y)
				{
						//只有落到最底一行的主角（小乘）才需要收集
				
						if (xiaochuControler.getMiddleObject () [x, y].getMiddleType () == MiddleType.xiaochuObject && xiaochuControler.getMiddleObject () [x, y].getXiaochuType () == XiaochuType.demo && y == (DataManager.qipanSize == 7 ? 2 : 0)) {
								// Collection happens only for a demo standing in row 2 when
								// DataManager.qipanSize is 7, or in row 0 otherwise. The item is
								// kept for the animation while the slot gets an empty object at
								// once.
								GameObject item = xiaochuControler.getMiddleObject () [x, y].item;
								xiaochuControler.getMiddleObject () [x, y] = xiaochuControler.creatEmptyMiddleObject (x, y);
					
								// Each collected demo is recorded as one Diamond.
								xiaochuControler.recordXiaochuCount (DataManager.TiledType.Diamond, 1);	//主角增加一个属性，用于提供奖励使用
					
					
								xiaochuControler.DemoEmpty = xiaochuControler.checkDemoEmpty ();	//每当小乘回去一个，小乘的记录就会发生改变，当小乘走走没有的时候，设置其他属性，能够跳到月球的场景去
					
								//播放回去的声音
								xiaochuControler.playSound ("Sound_demoDrop", item);
								//小乘回去的动画
								Sequence demoDrop = DOTween.Sequence ();
								// The sorting layer changes before the animation starts.
								item.GetComponent<SpriteRenderer> ().sortingLayerName = "UIPlayer";
								// The item moves to (-3, 5.5, 0) over 1 s with InBack easing. The
								// scale sequence inserted at time 0 runs alongside it, growing to
								// 1.3 in 0.6 s and then shrinking to 0.4 in 0.37 s, which ends
								// just before the move does.
								Tweener tweener1 = item.transform.DOMove (new Vector3 (-3.0f, 5.5f, 0), 1.0f);
								tweener1.SetEase (Ease.InBack);
								demoDrop.Append (tweener1);
								Sequence demoOut = DOTween.Sequence ();
								demoOut.Append (item.transform.DOScale (new Vector3 (1.3f, 1.3f, 0), 0.6f)).Append (item.transform.DOScale (new Vector3 (0.4f, 0.4f, 0), 0.37f));
								demoDrop.Insert (0, demoOut);
								// The fall starts at once; it does not wait for the animation.
								this.fallingObject ();		//做下落处理
						}
				}
				/// <summary>
				/// 地刷的实现方法
				/// </summary>
				public void brushEffect (int i, int j)
				{ 

						if (type == DaojuType.brush) {
								// Only a cell that ifCanbeLianxian accepts, with no top object and
								// a normal skill, can be recoloured.
								if (xiaochuControler.ifCanbeLianxian (i, j) &&
										xiaochuControler.getTopObjects () [i, j].getTopObjectType () == TopObjectType.none &&
										xiaochuControler.getMiddleObject () [i, j].getSkillType () == SkillType.normal) {
										// If the colour chooser arrow is already active, the tap
										// is ignored and brushIndex keeps its old cell.
										if (!xiaochuControler.getGameCtrl ().propsManager.getchangeObjArrowActive ()) {
												xiaochuControler.getGameCtrl ().propsManager.ShowChangeColor (xiaochuControler.indexToLocalPositionXiaochu (i, j) + new Vector3 (0, 0.2f, 0));
												// changeColor later recolours this cell.
												brushIndex = new Vector2 (i, j);
										}
								} else {
										playInable (i, j, "brushInable");
								}
						}
			
				}

				/// <summary>
				/// 真正的改变顏色的方法
				/// </summary>
				/// <param name="type">Type.</param>
				public void changeColor (DataManager.TiledType type)
				{ 

						// The cell comes from the last brushEffect that opened the chooser.
						int x = (int)BrushIndex.x;
						int y = (int)BrushIndex.y;
						// The new tile type is set on the old object before it is despawned; the
						// replacement below is created from the mapped xiaochu type.
						xiaochuControler.getMiddleObject () [x, y].setTiledType (type);
						XiaochuType xiaotype;
						// Flower, Mush, Leave and Strawberry map to their own monster types, and
						// any other tiled type maps to waterDrop.
						if (type == DataManager.TiledType.Flower) {
								xiaotype = XiaochuType.flower;
						} else if (type == DataManager.TiledType.Mush) {
								xiaotype = XiaochuType.mush;
						} else if (type == DataManager.TiledType.Leave) {
								xiaotype = XiaochuType.leaf;
						} else if (type == DataManager.TiledType.Strawberry) {
								xiaotype = XiaochuType.stawberry;
						} else {
								xiaotype = XiaochuType.waterDrop;
						}

						//先回收掉当前小怪
						xiaochuControler.DespawnXiaochuObject (xiaochuControler.getMiddleObject () [x, y]);
						//创建一个新的小怪物体
						xiaochuControler.getMiddleObject () [x, y] = xiaochuControler.creatXiaochuObjectFromPool (xiaotype.ToString (),
					                                               x, y, xiaotype, SkillType.normal, xiaochuControler.indexToLocalPositionXiaochu (x, y));		//默认为无技能的小怪类型
			
						// Called after the new piece is in place, which disarms the brush and ends
						// the props UI.
						useSkillSuccessful ();
				}

				/// <summary>
				/// 播放技能使用失败动画
				/// </summary>
				private void playInable (int i, int j, string name)
				{
						// The objectPool pool must hold a prefab with this name.
						Transform inable = PoolManager.Pools ["objectPool"].Spawn (name);
						inable.position = xiaochuControler.indexToLocalPositionXiaochu (i, j);
						// The marker shakes horizontally by 0.1 units, with vibrato 10 and
						// randomness 0, for 0.5 s; it is then returned to the pool.
						inable.DOShakePosition (0.5f, new Vector3 (0.1f, 0, 0), 10, 0).OnComplete (() => {PoolManager.Pools ["objectPool"].Despawn (inable);});
				}


				/// <summary>
				/// 使用技能成功事件，点击道具图片之后，将shader隐藏掉，并且将当前道具技能规划为0
				/// </summary>
				private void useSkillSuccessful ()
				{
						// Disarming also hides the help panel through setDaojuType.
						setDaojuType (DaojuType.none);
						xiaochuControler.getGameCtrl ().propsManager.PropsEnd ();
				}

				/// <summary>
				/// 锤子爆炸的情况下，记录炸弹爆炸的所有的锤子爆炸效果的冲突，当冲突达到平衡，才允许下落，避免在一个小怪爆炸的情况下进行小怪的下落
				/// </summary>
				public void decideHammerExpFalling ()
				{
						// Acts only when the hammer has struck and no fall check is pending. It
						// clears hammerUsing and sets rightFalling, then waits 0.3 s.
						if (HammerUsing && !RightFalling) {
								HammerUsing = false;
								RightFalling = true;
								//增加一个延时，便于小怪获取锤子使用成功的状态
								Tweener tweener = xiaochuControler.transform.DOScale (xiaochuControler.transform.localScale, 0.3f);
								tweener.OnComplete (() => {
										// If no triggerExp or blast cleared rightFalling during
										// the delay, pieces fall. Otherwise hammerUsing is set
										// again so a later call can retry.
										if (RightFalling) {
												fallingObject ();
												HammerUsing = false;
										} else {
												HammerUsing = true;
										}
								});

						}
				}


		}
}
