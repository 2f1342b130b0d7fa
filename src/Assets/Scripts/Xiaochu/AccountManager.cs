using UnityEngine;
using System.Collections;

namespace Assets.Scripts.Xiaochu
{
		/// <summary>
		/// The end-of-level bonus of one board: once every goal is met, each remaining move
		/// becomes a line or cross skill tile, then every skill tile is set off, the board falls
		/// and this repeats until none is left; then the game controller settles the win.
		/// </summary>
		public class AccountManager
		{
				private XiaochuControler xiaochuControler;

				/// <summary>
				/// Set by GameCtr.Results once every goal is met; fallingEnd then locks input and
				/// runs the bonus instead of giving the board back.
				/// </summary>
				private bool canAccount;//是否可以结算

				/// <summary>
				/// Guards accountLessSkillObject to one start per fall; AccountExpSkill clears it
				/// after a round of blasts, so the fall that follows starts the next round.
				/// </summary>
				private bool havaExpSkilll;//结算技能是否已开始

				private static SkillType[] accountSkillTypes = new SkillType[] {
						SkillType.hengxiao,
						SkillType.zhongxiao,
						SkillType.shizi
				};

				public AccountManager (XiaochuControler xiaochuControler)
				{
						this.xiaochuControler = xiaochuControler;
				}

				public bool CanAccount {
						get {
								return this.canAccount;
						}
						set {
								canAccount = value;
						}
				}

				public bool HavaExpSkilll {
						get {
								return this.havaExpSkilll;
						}
						set {
								havaExpSkilll = value;
						}
				}

				/// <summary>
				/// 剩余步数变成技能砖块：each move left is spent, 0.2 s apart, and turns one tile
				/// into a skill tile 0.3 s later; then every skill tile is set off.
				/// </summary>
				public IEnumerator accountLessSkillObject ()
				{
						StepManamge stepManager = xiaochuControler.getGameCtrl ().stepManager;
						float dely = 0.3f;
						while (stepManager.StepNum > 0) {
								stepManager.UpdateStep ();
								xiaochuControler.AccountFireSkill (dely);
								yield return new WaitForSeconds (0.2f);
						}
						// The last skill tile appears dely after its move; the blasts wait for it.
						yield return new WaitForSeconds (dely);
						xiaochuControler.AccountExpSkill ();
				}

				/// <summary>
				/// 结算时生成技能砖块：after the delay, a random plain tile from ranAccountSkillPos
				/// becomes a row, column or cross skill tile of its own colour. With no such tile
				/// left the move gives nothing.
				/// </summary>
				public IEnumerator accountFireSkill (float dely)
				{
						yield return new WaitForSeconds (dely);
						ArrayList skillPos = xiaochuControler.ranAccountSkillPos ();
						if (skillPos.Count > 0) {
								Vector2 pos = (Vector2)skillPos [Random.Range (0, skillPos.Count)];
								int x = (int)pos.x;
								int y = (int)pos.y;
								XiaochuType type = xiaochuControler.getMiddleObject () [x, y].getXiaochuType ();
								SkillType skillType = accountSkillTypes [Random.Range (0, accountSkillTypes.Length)];
								//先回收掉当前小怪，再创建同颜色的技能小怪
								xiaochuControler.DespawnXiaochuObject (xiaochuControler.getMiddleObject () [x, y]);
								xiaochuControler.getMiddleObject () [x, y] = xiaochuControler.creatXiaochuObjectFromPool (type.ToString () + skillType.ToString (),
					                                               x, y, type, skillType, xiaochuControler.indexToLocalPositionXiaochu (x, y));
								GameObject composeAni = xiaochuControler.playEffect ("compose", xiaochuControler.indexToLocalPositionXiaochu (x, y));
								xiaochuControler.playSound ("Sound_skilldrop", composeAni);
						}
				}

				/// <summary>
				/// 结算时引爆所有技能砖块：every uncovered row, column, cross and bomb tile is set off
				/// as the hammer sets them off and its cell is emptied; the hammer's fall check lets
				/// the board fall once the blasts settle, and that fall's fallingEnd starts the next
				/// round. A round with no skill tile ends the level with AccountEnd.
				/// </summary>
				public IEnumerator AccountExpSkill ()
				{
						bool havaSkill = false;
						xiaochuControler.ScoleManger.setCombo (1);
						for (int i = 0; i < xiaochuControler.getMaxColumn (); i++) {
								for (int j = 0; j < xiaochuControler.getMaxRow (); j++) {
										MiddleObject middleObject = xiaochuControler.getMiddleObject () [i, j];
										if (middleObject.getMiddleType () != MiddleType.xiaochuObject ||
												xiaochuControler.getTopObjects () [i, j].getTopObjectType () != TopObjectType.none) {
												continue;
										}
										if (middleObject.getXiaochuType () == XiaochuType.bomb) {
												xiaochuControler.hammerBombExp (i, j);
										} else if (middleObject.getSkillType () == SkillType.hengxiao) {
												xiaochuControler.hammerHengExp (i, j);
										} else if (middleObject.getSkillType () == SkillType.zhongxiao) {
												xiaochuControler.hammerShuExp (i, j);
										} else if (middleObject.getSkillType () == SkillType.shizi) {
												xiaochuControler.hammerShiziExp (i, j);
										} else {
												continue;
										}
										havaSkill = true;
										GameObject effect = xiaochuControler.playEffect ("zhadanbaozha", xiaochuControler.indexToLocalPositionXiaochu (i, j));
										xiaochuControler.playSound ("Sound_bombhs", effect);
										xiaochuControler.recordXiaochuCount (middleObject.getTileType (), 1);
										//清空当前对象
										xiaochuControler.DespawnXiaochuObject (middleObject);
										xiaochuControler.getMiddleObject () [i, j] = xiaochuControler.creatEmptyMiddleObject (i, j);
										xiaochuControler.destoryZaoze (i, j);
										xiaochuControler.destoryRoundLianxianZhangai (i, j);
								}
						}
						if (havaSkill) {
								havaExpSkilll = false;
								xiaochuControler.getDaojuManager ().HammerUsing = true;
						} else {
								xiaochuControler.getGameCtrl ().AccountEnd ();
						}
						yield break;
				}
		}
}
