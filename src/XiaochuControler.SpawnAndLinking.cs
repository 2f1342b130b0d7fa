/*
 * Spawns board pieces from the "objectPool" pool and runs the player's drag-to-link chain over the
 * grid. Each create method spawns a GameObject by name, places it from a grid index with the
 * index-to-position helpers, and wraps it in a typed object that carries its
 * DataManager.TiledType. decideAdd grows choseIndex after checking a tile against the middle, top
 * and barrier grids through ifCanbeLianxian, canMoveIn and havaLianxianZhangai. decideTuige drops
 * the last tile when the player moves back onto the second-to-last one, then refreshes
 * fruit-basket preview numbers, the linking sound, the pointer animation and the combo display.
 * The ran* helpers draw weighted integers from a range of 10000 (11000 for ranSkillType).
 */
using UnityEngine;
using System.Collections;
using Assets.Scripts.Xiaochu;
using System;
using DG.Tweening;

public partial class XiaochuControler : MonoBehaviour {

	#region get type object
	/// <summary>
	/// Pooled objects keep their last transform, so position, scale and rotation are reset on every
	/// spawn. Only the five plain kinds are tinted with their colour. Any type not
	/// listed becomes a Diamond tile.
	/// </summary>
	public XiaochuObject creatXiaochuObjectFromPool(string name, int i, int j, XiaochuType xiaochuType,
	                                                SkillType skillType, Vector3 position) {
		// The name picks the prefab, while xiaochuType separately picks the tint and tile type, so
		// callers have to pass a matching pair.
		GameObject xiaochuObject = PathologicalGames.PoolManager.Pools["objectPool"].Spawn (name).gameObject;
		xiaochuObject.transform.position = position;
		xiaochuObject.transform.localScale = new Vector3(1, 1, 1);
		xiaochuObject.transform.rotation = Quaternion.Euler(0,0,0);
		// Kinds are tested in order. The present and bomb branches set no colour, so their
		// SpriteRenderer keeps the colour it had when spawned.
		if(xiaochuType == XiaochuType.present){
			return new XiaochuObject(i,j,xiaochuObject,xiaochuType,skillType,this,MiddleType.xiaochuObject,1,DataManager.TiledType.Gift);
		}else{
			if(xiaochuType == XiaochuType.leaf){
				xiaochuObject.GetComponent<SpriteRenderer>().color = leaf;
				return new XiaochuObject(i,j,xiaochuObject,xiaochuType,skillType,this,MiddleType.xiaochuObject,DataManager.TiledType.Leave);
			}else{
				if(xiaochuType == XiaochuType.flower){
					xiaochuObject.GetComponent<SpriteRenderer>().color = flower;
					return new XiaochuObject(i,j,xiaochuObject,xiaochuType,skillType,this,MiddleType.xiaochuObject,DataManager.TiledType.Flower);
				}else{
					if(xiaochuType == XiaochuType.mush){
						xiaochuObject.GetComponent<SpriteRenderer>().color = mush;
						return new XiaochuObject(i,j,xiaochuObject,xiaochuType,skillType,this,MiddleType.xiaochuObject,DataManager.TiledType.Mush);
					}else{
						if(xiaochuType == XiaochuType.stawberry){
							xiaochuObject.GetComponent<SpriteRenderer>().color = stawberry;
							return new XiaochuObject(i,j,xiaochuObject,xiaochuType,skillType,this,MiddleType.xiaochuObject,DataManager.TiledType.Strawberry);
						}else{
							if(xiaochuType == XiaochuType.waterDrop){
								xiaochuObject.GetComponent<SpriteRenderer>().color = water;
								return new XiaochuObject(i,j,xiaochuObject,xiaochuType,skillType,this,MiddleType.xiaochuObject,DataManager.TiledType.Water);
							}else{
								if(xiaochuType == XiaochuType.bomb){
									return new XiaochuObject(i,j,xiaochuObject,xiaochuType,skillType,this,MiddleType.xiaochuObject,DataManager.TiledType.Bomb);
								}else{
									return new XiaochuObject(i,j,xiaochuObject,xiaochuType,skillType,this,MiddleType.xiaochuObject,DataManager.TiledType.Diamond);
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// 创建经验球
	/// </summary>
	/// <returns>The exp circle from pool.</returns>
	public ExpCircle creatExpCircleFromPool(string name, int i, int j){
		
		// The fruit-basket number on this cell, if there is one, is lowered by 5 before the circle
		// appears. changeObjectNumBuExp leaves the basket's stored preview count unchanged.
		changeObjectNumBuExp(i,j,5);
		GameObject expObject = PathologicalGames.PoolManager.Pools["objectPool"].Spawn (name).gameObject;
		// The circle is placed from its grid index rather than a passed position and is shown at
		// 0.9 scale. Its rotation is not set here.
		expObject.transform.position = indexToLocalPositionXiaochu(i,j);
		expObject.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
		
		return new ExpCircle(expObject,i,j);
	}
	private LianxianZhangai creatLianxianZhangaiFromPool(string name, int i, int j, LianxianZhangaiType lianxianType,
	                                                     Direction direction, int destoryCount) {
		GameObject lianxianZhangai = PathologicalGames.PoolManager.Pools["objectPool"].Spawn (name).gameObject;
		// Vertical barriers (shu) sit on the column line half a slot left of cell (i,j). Every
		// other direction is rotated 90 degrees and sits half a slot below the cell, on the line
		// between rows j-1 and j.
		if(direction == Direction.shu){
			lianxianZhangai.transform.position = indexToLocalPositionLianxianColumn(i,j);
		}
		else{
			lianxianZhangai.transform.rotation = Quaternion.Euler(0,0,90);
			lianxianZhangai.transform.position = indexToLocalPositionLianxianRow(i,j);
		}
		// The tile type comes from material and direction together: mutiao gives the Wood pair and
		// any other barrier type gives the Iron pair, each split by heng versus the other
		// direction.
		if(lianxianType == LianxianZhangaiType.mutiao){
			if(direction == Direction.heng)
				return new LianxianZhangai(lianxianZhangai,lianxianType,direction,destoryCount,i,j,this,DataManager.TiledType.HWood);
			else
				return new LianxianZhangai(lianxianZhangai,lianxianType,direction,destoryCount,i,j,this,DataManager.TiledType.VWood);
		}
		else
		{
			if(direction == Direction.heng)
				return new LianxianZhangai(lianxianZhangai,lianxianType,direction,destoryCount,i,j,this,DataManager.TiledType.HIron);
			else
				return new LianxianZhangai(lianxianZhangai,lianxianType,direction,destoryCount,i,j,this,DataManager.TiledType.VIron);
		}
	}
	private XiaochuZhangai creatXiaochuZhangaiFromPool(string name, int i, int j, XiaochuZhangaiType zhangaitype,
	                                                   int destoryCount) {
		GameObject xiaochuZhangai = PathologicalGames.PoolManager.Pools["objectPool"].Spawn (name).gameObject;
		xiaochuZhangai.transform.position = indexToLocalPositionXiaochu(i,j);
		if(zhangaitype == XiaochuZhangaiType.caodui){
			// The grass sprite is chosen at spawn time by appending entry 8 of
			// DataManager.GetGameSetting to "caodui", so the prefab's own sprite is replaced.
			xiaochuZhangai.GetComponent<SpriteRenderer>().sprite = loadXiaochuResouce.getSprite("caodui" + DataManager.GetGameSetting[8]);
			return new XiaochuZhangai(xiaochuZhangai, zhangaitype, destoryCount, i,j,MiddleType.zhangai, this,DataManager.TiledType.Grass);
		}
		else
		{
			if(zhangaitype == XiaochuZhangaiType.mutong){
				return new XiaochuZhangai(xiaochuZhangai, zhangaitype, destoryCount, i,j,MiddleType.zhangai, this,DataManager.TiledType.Barrel);
			}else{
				if(zhangaitype == XiaochuZhangaiType.muxiang){
					return new XiaochuZhangai(xiaochuZhangai, zhangaitype, destoryCount, i,j,MiddleType.zhangai, this,DataManager.TiledType.Box);
				}else{
					// Any type other than the three named ones becomes JellyBlame and is lifted
					// 0.08 units above the cell centre.
					xiaochuZhangai.transform.position = indexToLocalPositionXiaochu(i,j) + new Vector3(0,0.08f,0);
					return new XiaochuZhangai(xiaochuZhangai, zhangaitype, destoryCount, i,j,MiddleType.zhangai, this,DataManager.TiledType.JellyBlame);
				}
			}
		}
	}
	private TopObject creatTopObjectFromPool(string name, int i, int j, TopObjectType topType,
	                                         int destoryCount) {
		GameObject topItem = PathologicalGames.PoolManager.Pools["objectPool"].Spawn (name).gameObject;
		topItem.transform.position = indexToLocalPositionXiaochu(i,j);
		if(topType == TopObjectType.maoqiu)
		{
			// The maoqiu item is drawn 0.055 units below the cell centre, overriding the centred
			// position set just above.
			topItem.transform.position = indexToLocalPositionXiaochu(i,j) + new Vector3(0,-0.055f,0);
			return new Maoqiu(i,j,topItem,this,topType, destoryCount,DataManager.TiledType.Bulb);
		}
		else
		{
			if(topType == TopObjectType.bingzhao){
				return new Bingzhao(i,j,topItem,this,topType, destoryCount,DataManager.TiledType.Ice);
			}else{
				if(topType == TopObjectType.zhizhuwang){
					return new Zhizhuwang(i,j,topItem,this,topType, destoryCount,DataManager.TiledType.Web);
				}else{
					if(topType == TopObjectType.fruitBsket){
						return new FruitBasket(i,j,topItem,this,topType,destoryCount,DataManager.TiledType.FruitBasket);
					}else{
						return new TopObject(topType, null, 0, this);
					}
				}
			}
		}
	}
	private ButtomObject creatButtomObjectFromPool(string name, int i, int j, ButtomObjectType buttomType,
	                                               int destoryCount) {
		GameObject buttomItem = PathologicalGames.PoolManager.Pools["objectPool"].Spawn (name).gameObject;
		buttomItem.transform.position = indexToLocalPositionXiaochu(i,j);
		// Only zaoze produces a placed, typed bottom piece (Swamp).
		if(buttomType == ButtomObjectType.zaoze){
			return new Zaoze(i,j,buttomItem,buttomType,destoryCount,this,DataManager.TiledType.Swamp);
		}
		else{
			return new ButtomObject(null, buttomType, this);
		}
	}
	#endregion




	#region get point index from localposition
	/// <summary>
	/// Inverts indexToLocalPositionXiaochu and returns fractional indices, so callers round or
	/// floor as needed. Both axes divide by localScale.x, matching the forward mapping. With origin
	/// (0,0), slot size 1 and scale 0.5, position (1.5,1) gives (3,2).
	/// </summary>
	public Vector3 LocalPositonToIndex(Vector3 vect) {
		return new Vector3((vect.x - origion.position.x)/(slotWidth * this.transform.localScale.x), (vect.y - origion.position.y)/(slotHeight * this.transform.localScale.x), 0);                              
	}
	#endregion

	#region translate index to localposition
	/// <summary>
	/// Cell centre: the origin plus index times the scaled slot size. With origin (-2,-3), slot
	/// size 0.8 and scale 1, index (2,1) maps to (-0.4,-2.2).
	/// </summary>
	public Vector3 indexToLocalPositionXiaochu(int x, int y){
		return new Vector3(origion.position.x + x*slotWidth * this.transform.localScale.x,
		                   origion.position.y + y*slotHeight * this.transform.localScale.x, 0);
	}
	public Vector3 indexToLocalPositionLianxianColumn(int x, int y){
		float width = slotWidth * this.transform.localScale.x;
		float height = slotHeight * this.transform.localScale.x;
		// Half a scaled slot left of the cell centre, on the boundary between columns x-1 and x.
		// In the example above, x=2 gives -0.8, midway between -1.2 and -0.4.
		return new Vector3(origion.position.x + x*width - width/2, origion.position.y + y*height, 0);
	}
	public Vector3 indexToLocalPositionLianxianRow(int x, int y){
		float width = slotWidth * this.transform.localScale.x;
		float height = slotHeight * this.transform.localScale.x;
		// Half a scaled slot below the cell centre, on the boundary between rows y-1 and y. This
		// is the position that lianxianZhangaiRow[x,y] refers to in havaLianxianZhangai.
		return new Vector3(origion.position.x + x*width, origion.position.y + y*height - height/2, 0);
	}
	#endregion
	#region random get type
	/// <summary>
	/// Splits 0..9999 into five equal bands, so each of 0 to 4 comes up 20% of the time. These are
	/// the same codes that getType maps to the five plain kinds.
	/// </summary>
	private int ranXiaochuType(){
		int sum = 10000;
		int randnum = UnityEngine.Random.Range(0,sum);
		int kingnum = -1;
		if(randnum < 2000){
			kingnum  = 0;
		}else{
			if(randnum < 4000 && randnum >= 2000){
				kingnum = 1;
			}else{
				if(randnum < 6000 && randnum >= 4000){
					kingnum = 2;
				}else{
					if(randnum < 8000 && randnum >= 6000){
						kingnum = 3;
					}else{
						// Random.Range with int bounds excludes 10000, so this last test always
						// passes and the -1 start value is never returned.
						if(randnum < 10000 && randnum >= 8000){
							kingnum = 4;
						}
					}
				}
			}
		}
		return kingnum;
	}
	/// <summary>
	/// Uses the same bands as ranXiaochuType: a uniform 20% for each of 0 to 4.
	/// </summary>
	private int ranJustXiaochuObject(){
		int sum = 10000;
		int randnum = UnityEngine.Random.Range(0,sum);
		int kingnum = -1;
		if(randnum < 2000){
			kingnum  = 0;
		}else{
			if(randnum < 4000 && randnum >= 2000){
				kingnum = 1;
			}else{
				if(randnum < 6000 && randnum >= 4000){
					kingnum = 2;
				}else{
					if(randnum < 8000 && randnum >= 6000){
						kingnum = 3;
					}else{
						if(randnum < 10000 && randnum >= 8000){
							kingnum = 4;
						}
					}
				}
			}
		}
		return kingnum;
	}
	/// <summary>
	/// Returns -1 for 80% of draws (8000 of 10000 values) and 0, 1, 2 or 3 for 5% each (500 values
	/// per band).
	/// </summary>
	private int ranXiaochuZhangaiType(){
		int sum = 10000;
		int randnum = UnityEngine.Random.Range(0,sum);
		int kingnum = -1;
		if(randnum < 8000){
			kingnum = -1;   // 80% do not create 
		}else{
			if(randnum < 8500 && randnum >= 8000){
				kingnum = 0;   
			}else{
				if(randnum < 9000 && randnum >= 8500){
					kingnum = 1;   
				}else{
					if(randnum < 9500 && randnum >= 9000){
						kingnum = 2;   
					}else{
						if(randnum < 10000 && randnum >= 9500){
							kingnum = 3;   
						}
					}
				}
			}
		}
		return kingnum;
	}
	private int ranLianxianZhangaiType(){
		int sum = 10000;
		int randnum = UnityEngine.Random.Range(0,sum);
		int kingnum = -1;
		if(randnum < 9000){
			kingnum = 0;  
		}else{
			if(randnum < 9500 && randnum >= 9000){
				kingnum = 1;   
			}else{
				if(randnum < 10000 && randnum >= 9500){
					kingnum = 1;   
				}
			}
		}
		return kingnum;
	}
	private int ranSkillType(){
		int sum = 11000;
		int randnum = UnityEngine.Random.Range(0,sum);
		int kingnum = -1;
		if(randnum < 9000){
			kingnum = 0;
		}else{
			if(randnum < 9250 && randnum >= 9000){
				kingnum = 0;   //bucai
			}else{
				if(randnum < 9500 && randnum >= 9250){
					kingnum = 0;   //kuoshan
				}else{
					if(randnum < 9750 && randnum >= 9500){
						kingnum = 0;   //shamao
					}else{
						if(randnum < 10000 && randnum >= 9750){
							kingnum = 0;   //zonghe
						}else{
							if(randnum < 11000 && randnum >= 10000){
								kingnum = 0;   //none
							}
						}
					}
				}
			}
		}
		return kingnum;
	}
	/// <summary>
	/// Returns 0 for 80% of draws and 1, 2, 3 or 4 for 5% each.
	/// </summary>
	private int ranTopType(){
		int sum = 10000;
		int randnum = UnityEngine.Random.Range(0,sum);
		int kingnum = -1;
		if(randnum < 8000){
			kingnum = 0;//zhashu
		}else{
			if(randnum < 8500 && randnum >= 8000){
				kingnum = 1;
			}else{
				if(randnum < 9000 && randnum >= 8500){
					kingnum = 2;
				}else{
					if(randnum < 9500 && randnum >= 9000){
						kingnum = 3;
					}else{
						if(randnum < 10000 && randnum >= 9500){
							kingnum = 4;
						}
					}
				}
			}
		}
		return kingnum;
	}
	#endregion
	#region 本地数据 与 XiaochuType 之间的转换
	/// <summary>
	/// Maps 0 to 4 onto flower, leaf, mush, stawberry and waterDrop. Any other value, including -1,
	/// falls back to flower.
	/// </summary>
	private XiaochuType getType(int kind){
		XiaochuType kingtype = XiaochuType.flower;
		switch(kind){
		case 0:
			kingtype = XiaochuType.flower;
			break;
		case 1:
			kingtype = XiaochuType.leaf;
			break;
		case 2:
			kingtype = XiaochuType.mush;
			break;
		case 3:
			kingtype = XiaochuType.stawberry;
			break;
		case 4:
			kingtype = XiaochuType.waterDrop;
			break;
		}
		return kingtype;
	}
	#endregion

	public bool ifMouseDown(){
		return mouseonclick;
	}
	#region decide add Xiaochu object unto chose index
	public void decideAdd(XiaochuObject xiaochuObject){
		// Reset to 3 on every call, even when the tile is rejected.
		remindXiaochuCD = 3;
		// Starting a chain: the first tile must be linkable and must not carry the kuoshan skill.
		// Every later tile is compared against this first one.
		if(choseIndex.Count == 0 ){
			if(xiaochuObject.getSkillType() != SkillType.kuoshan
			   && ifCanbeLianxian(xiaochuObject.getX(),xiaochuObject.getY())){
				// Tiles of the starting kind get an alpha change before the first tile is added.
				lianxianChangeObjectAlpha(xiaochuObject.getXiaochuType(),0.7f,0.5f);
				addObjectTochose(xiaochuObject);
			}
		}else{
			// Extending a chain: the new tile must neighbour the current last tile with no barrier
			// between them, match the first tile's kind, and not already be in the chain. Going
			// back onto an earlier tile is left to decideTuige.
			XiaochuObject lastXiaochu = (XiaochuObject)choseIndex[choseIndex.Count - 1];
			if(canMoveIn(xiaochuObject,lastXiaochu)){
				XiaochuObject firstXiaochu = (XiaochuObject)choseIndex[0];
				if(xiaochuObject.getXiaochuType() == firstXiaochu.getXiaochuType()
				   && !choseIndex.Contains(xiaochuObject)
				   && ifCanbeLianxian(xiaochuObject.getX(),xiaochuObject.getY())){
					
					addObjectTochose(xiaochuObject);
				}
			}
		}
	}
	public bool ifCanbeLianxian(int x, int y){
		// A cell can be linked only if it holds a plain tile (not a barrier, bomb, demo or
		// present) that is not covered by maoqiu or bingzhao. Web and fruit-basket covers do not
		// block linking.
		if(middleObjects[x,y].getMiddleType() == MiddleType.xiaochuObject
		   && middleObjects[x,y].getXiaochuType() != XiaochuType.bomb
		   && middleObjects[x,y].getXiaochuType() != XiaochuType.demo
		   && middleObjects[x,y].getXiaochuType() != XiaochuType.present
		   && topObjects[x,y].getTopObjectType() != TopObjectType.maoqiu
		   && topObjects[x,y].getTopObjectType() != TopObjectType.bingzhao){
			return true;
		}else{
			return false;
		}
	}
	/// <summary>
	/// 使果篮子受到影响 连线和土根
	/// </summary>
	/// <param name="num">Number.</param>
	void changeObjectNumBuLianxian(int num){
		// Every fruit basket under a chained tile previews its own destroy count minus num. For
		// example, a count of 10 with num 4 shows and stores 6 as the preview.
		for (int i = 0; i < choseIndex.Count; i++) {
			XiaochuObject xiaochuObject = choseIndex[i] as XiaochuObject;
			int x = xiaochuObject.getX();
			int y = xiaochuObject.getY();
			if(topObjects[x,y].getTopObjectType() == TopObjectType.fruitBsket)
			{
				(topObjects[x,y] as FruitBasket).setPreDestoryCount(topObjects[x,y].getDestoryCount() - num);
				addNumToObject.setNum(topObjects[x,y].item.transform, (topObjects[x,y] as FruitBasket).getPreDestoryCount(),0);
				(topObjects[x,y] as FruitBasket).TextNum = (topObjects[x,y] as FruitBasket).getPreDestoryCount();
			}
		}
	}
	/// <summary>
	/// Same preview as changeObjectNumBuLianxian, but the amount is the list's length. decideTuige
	/// passes the chain minus its last tile, so a basket at 10 under a five-tile chain shows 6
	/// after stepping back to four.
	/// </summary>
	void changeObjectNumBuLianxianTuige(ArrayList list){
		for (int i = 0; i < list.Count; i++) {
			XiaochuObject xiaochuObject = list[i] as XiaochuObject;
			int x = xiaochuObject.getX();
			int y = xiaochuObject.getY();
			if(topObjects[x,y].getTopObjectType() == TopObjectType.fruitBsket)
			{
				(topObjects[x,y] as FruitBasket).setPreDestoryCount(topObjects[x,y].getDestoryCount() - list.Count);
				addNumToObject.setNum(topObjects[x,y].item.transform, (topObjects[x,y] as FruitBasket).getPreDestoryCount(),0);
				(topObjects[x,y] as FruitBasket).TextNum = (topObjects[x,y] as FruitBasket).getPreDestoryCount();
			}
		}
	}
	public void changeObjectNumBuExp(int x, int y, int count){
		if(topObjects[x,y].getTopObjectType() == TopObjectType.fruitBsket)
		{
			// Only the display and TextNum are lowered. The stored preview count stays as it was,
			// so repeated calls all start from the same base.
			addNumToObject.setNum(topObjects[x,y].item.transform, 
			                      (topObjects[x,y] as FruitBasket).getPreDestoryCount() - count,0);
			(topObjects[x,y] as FruitBasket).TextNum = (topObjects[x,y] as FruitBasket).getPreDestoryCount() - count;
		}
	}
	#endregion

	#region Combo 
	/// <summary>
	/// Tiers are tested from lowest to highest. If the required counts were 5, 8 and 12, a 9-tile
	/// chain fails the first two tests, matches the third, and shows multiplier comble2. Below the
	/// first threshold the multiplier is reset to 1 and the combo is hidden.
	/// </summary>
	void comboManager(){
		if(choseIndex.Count < ScoleManager.comble1RequireNum){
			gameCtr.comboManager.SetNum(choseIndex.Count);
			gameCtr.comboManager.SetMul(1f);
			gameCtr.comboManager.HideCombo();
		}else{
			if(choseIndex.Count >= ScoleManager.comble1RequireNum &&
			   choseIndex.Count < ScoleManager.comble2RequireNum){
				gameCtr.comboManager.SetNum(choseIndex.Count);
				gameCtr.comboManager.SetMul(ScoleManager.comble1);
				gameCtr.comboManager.ShowCombo();
			}else{
				if(choseIndex.Count >= ScoleManager.comble2RequireNum &&
				   choseIndex.Count < ScoleManager.comble3RequireNum){
					gameCtr.comboManager.SetNum(choseIndex.Count);
					gameCtr.comboManager.SetMul(ScoleManager.comble2);
					gameCtr.comboManager.ShowCombo();
				}else{
					if(choseIndex.Count >= ScoleManager.comble3RequireNum){
						gameCtr.comboManager.SetNum(choseIndex.Count);
						gameCtr.comboManager.SetMul(ScoleManager.comble3);
						gameCtr.comboManager.ShowCombo();
					}
				}
			}
		}
	}
	#endregion

	#region decide delete or pickup
	public void decideTuige(XiaochuObject xiaochuObject){
		// Fires only when the touched tile is second-to-last, meaning the player dragged back one
		// step. The Contains check matters for a one-tile chain: Count-2 is -1, which IndexOf also
		// returns for a tile that is absent.
		if(choseIndex.Contains(xiaochuObject) && choseIndex.IndexOf(xiaochuObject) == choseIndex.Count -2){
			//如果果篮子在要回退掉的那个点上，那么果筐个数，减一
			int x = (choseIndex[choseIndex.Count - 1] as XiaochuObject).getX();
			int y =  (choseIndex[choseIndex.Count - 1] as XiaochuObject).getY();
			if(topObjects[x,y].getTopObjectType() == TopObjectType.fruitBsket)
			{
				(topObjects[x,y] as FruitBasket).setPreDestoryCount(topObjects[x,y].getDestoryCount());
				addNumToObject.setNum(topObjects[x,y].item.transform, topObjects[x,y].getDestoryCount(),0);
				(topObjects[x,y] as FruitBasket).TextNum = topObjects[x,y].getDestoryCount();
			}

			XiaochuObject lastXiaochu = choseIndex[choseIndex.Count - 1] as XiaochuObject;
			// A copy is used so the shortened length is known before removeObjectFromchose changes
			// choseIndex. The remaining baskets are recalculated against that length.
			ArrayList shortenedChain = new ArrayList();
			for (int i = 0; i < choseIndex.Count; i++) {
				shortenedChain.Add(choseIndex[i]);
			}
			// ArrayList.Remove drops the first match. decideAdd refuses duplicates, so that match
			// is the last tile.
			shortenedChain.Remove(lastXiaochu);
			changeObjectNumBuLianxianTuige(shortenedChain);

			removeObjectFromchose(lastXiaochu,1);
			// After the removal, the touched tile is the chain's end, so preSkill runs on the new
			// last tile.
			xiaochuObject.preSkill();
			// If the chain emptied, no pointer is placed.
			if(choseIndex.Count > 0){
				decideAddPointAni(choseIndex[choseIndex.Count - 1] as XiaochuObject);
			}
			decideLianxiaoSound(xiaochuObject,false);
			removePointLine();
			// The combo tier is recalculated from the new chain length.
			comboManager();
		}
	}
	#endregion

	private void decideLianxiaoSound(XiaochuObject xiaochuObject, bool playHuandang){
		// At 6, 9 and 12 tiles, playHuandang picks a separate clip at default pitch. Otherwise
		// pitch rises 0.14 per tile: 1 tile plays at 1.0 and 8 tiles at 1.98. Counts above 8,
		// other than 9 and 12, are held at 1.98.
		if(choseIndex.Count == 6 || choseIndex.Count == 9 || choseIndex.Count == 12){
			if(playHuandang){
				playSound("Sound_lianxiaohuandang",xiaochuObject.item);
			}
			else{
				playSound("Sound_lianxian",xiaochuObject.item,1 + 0.14f * (choseIndex.Count - 1));
			}
		}else{
			if(choseIndex.Count > 8)
			{
				playSound("Sound_lianxian",xiaochuObject.item,1.98f);
			}
			else
			{
				playSound("Sound_lianxian",xiaochuObject.item,1 + 0.14f * (choseIndex.Count - 1));
			}
		}
	}
	public bool canMoveIn(XiaochuObject xiaochuObject1, XiaochuObject xiaochuObject2){
		bool canMove = false;
		// Horizontal, vertical and diagonal neighbours all qualify, each only if no barrier lies
		// between. The same cell fails every test.
		if(xiaochuObject1.getX() == xiaochuObject2.getX() && Mathf.Abs(xiaochuObject1.getY() - xiaochuObject2.getY()) == 1
		   && !havaLianxianZhangai(new Vector2(xiaochuObject1.getX(),xiaochuObject1.getY()), 
		                           new Vector2(xiaochuObject2.getX(),xiaochuObject2.getY()))){
			
			canMove =  true;
		}
		if(xiaochuObject1.getY() == xiaochuObject2.getY() && Mathf.Abs(xiaochuObject1.getX() - xiaochuObject2.getX()) == 1
		   && !havaLianxianZhangai(new Vector2(xiaochuObject1.getX(),xiaochuObject1.getY()), 
		                           new Vector2(xiaochuObject2.getX(),xiaochuObject2.getY()))){
			
			canMove =  true;
		}
		// Both coordinates differ and the distances sum to 2, so each coordinate differs by
		// exactly 1. For example, (3,3) and (4,4) qualify.
		if(xiaochuObject1.getX() != xiaochuObject2.getX() && xiaochuObject1.getY() != xiaochuObject2.getY()
		   && Mathf.Abs(xiaochuObject1.getX() - xiaochuObject2.getX()) + Mathf.Abs(xiaochuObject1.getY() - xiaochuObject2.getY()) == 2
		   && !havaLianxianZhangai(new Vector2(xiaochuObject1.getX(),xiaochuObject1.getY()), 
		                           new Vector2(xiaochuObject2.getX(),xiaochuObject2.getY()))){
			
			canMove =  true;
		}
		return canMove;
	}

	#region decide have lianxianZhangai or not
	public bool havaLianxianZhangai(Vector2 vect1, Vector2 vect2){
		bool haveZhangai = false;
		
		// The larger coordinates name the shared boundary: for a vertical pair the row barrier at
		// maxY lies between rows maxY-1 and maxY, and likewise for columns.
		int maxX = (int)((vect1.x > vect2.x)?vect1.x:vect2.x);
		int maxY = (int)((vect1.y > vect2.y)?vect1.y:vect2.y);
		// Same column: only the horizontal barrier between the two rows can block.
		if(vect1.x == vect2.x){
			if(lianxianZhangaiRow[(int)(vect1.x),maxY].getType() != LianxianZhangaiType.none){
				haveZhangai = true;
				return haveZhangai;
			}
		}
		// Same row: only the vertical barrier between the two columns can block.
		if(vect1.y == vect2.y){
			if(lianxianZhangaiColumn[maxX,(int)(vect1.y)].getType() != LianxianZhangaiType.none){
				haveZhangai = true;
				return haveZhangai;
			}	
		}
		// Diagonal: the four barriers meeting at the shared corner are tested. Since && binds
		// tighter than ||, each line is one blocking pair: a full vertical wall, a full horizontal
		// wall, or an L of two barriers.
		if(vect1.x != vect2.x &&  vect1.y !=  vect2.y){
			// A negative product means the pair runs from (maxX-1,maxY) to (maxX,maxY-1). Each L
			// pair here encloses the corner of one of those two cells.
			if((vect1.x - vect2.x) * (vect1.y - vect2.y) < 0){
				if(lianxianZhangaiColumn[maxX,maxY].getType() != LianxianZhangaiType.none 
				   && lianxianZhangaiColumn[maxX,maxY -1].getType() != LianxianZhangaiType.none 
				   || lianxianZhangaiRow[maxX,maxY].getType() != LianxianZhangaiType.none 
				   && lianxianZhangaiRow[maxX -1,maxY].getType() != LianxianZhangaiType.none
				   || lianxianZhangaiColumn[maxX,maxY].getType() != LianxianZhangaiType.none 
				   && lianxianZhangaiRow[maxX -1,maxY].getType() != LianxianZhangaiType.none || 
				   lianxianZhangaiColumn[maxX,maxY -1].getType() != LianxianZhangaiType.none 
				   && lianxianZhangaiRow[maxX,maxY].getType() != LianxianZhangaiType.none){
					haveZhangai = true;
					return haveZhangai;
				}
			}else{
				// A positive product means the pair is (maxX-1,maxY-1) and (maxX,maxY). Here the L
				// pairs are the left and bottom edges of the upper cell, or the right and top
				// edges of the lower one.
				if(lianxianZhangaiColumn[maxX,maxY].getType() != LianxianZhangaiType.none 
				   && lianxianZhangaiColumn[maxX,maxY -1].getType() != LianxianZhangaiType.none
				   || lianxianZhangaiRow[maxX,maxY].getType() != LianxianZhangaiType.none 
				   && lianxianZhangaiRow[maxX -1,maxY].getType() != LianxianZhangaiType.none
				   || lianxianZhangaiColumn[maxX,maxY].getType() != LianxianZhangaiType.none 
				   && lianxianZhangaiRow[maxX,maxY].getType() != LianxianZhangaiType.none 
				   || lianxianZhangaiColumn[maxX,maxY -1].getType() != LianxianZhangaiType.none 
				   && lianxianZhangaiRow[maxX -1,maxY].getType() != LianxianZhangaiType.none){
					haveZhangai = true;
					return haveZhangai;
				}	
			}
		}
		return haveZhangai;
	}
	#endregion


	#region cilk mouse or drag localposition to set pointAni
	//creat or decide addorDeletePointAni
	private void decideAddPointAni(XiaochuObject xiaochuObject){
		// canCompose starts true and is cleared only when no position can be found for the
		// pointer.
		canCompose = true;
		// Any active pointer is returned to the pool first, so at most one is shown.
		if(pointAni != null && pointAni.activeSelf){
			PathologicalGames.PoolManager.Pools["objectPool"].Despawn (pointAni.transform);
		}
		DataManager.TiledType kindType = xiaochuObject.getTileType();
		// The pointer appears only once the kind's trigger count plus this round's count reaches
		// DataManager.PetSkillMaxNum. Both tables are keyed by the TiledType's name.
		if((int)trigerSkillNum[kindType.ToString()] + (int)currentRoundXiaochuCount[kindType.ToString()] >= DataManager.PetSkillMaxNum){
			creatPointAni(kindType);
			if(pointAni != null)
			{
				// The pointer is never placed on a cell covered by a web or fruit basket.
				if(topObjects[xiaochuObject.getX(), xiaochuObject.getY()].getTopObjectType() != TopObjectType.zhizhuwang &&
				   topObjects[xiaochuObject.getX(), xiaochuObject.getY()].getTopObjectType() != TopObjectType.fruitBsket){
					pointAni.transform.position = indexToLocalPositionXiaochu(xiaochuObject.getX(),xiaochuObject.getY());
					lastPointIndex = new Vector2(xiaochuObject.getX(),xiaochuObject.getY());
				}else{
					// A one-tile chain on such a cell has nowhere else to go, so the pointer is
					// removed.
					if(choseIndex.Count == 1){
						if(pointAni != null && pointAni.activeSelf){
							PathologicalGames.PoolManager.Pools["objectPool"].Despawn (pointAni.transform);
						}
					}else{
						// Otherwise the pointer moves back to the most recent chained tile whose
						// cell is not covered. If every tile is covered, no pointer is shown and
						// canCompose is cleared.
						Vector2 newVect = decideAddPointAniPos();
						if(newVect != new Vector2(-1,-1)){
							pointAni.transform.position = indexToLocalPositionXiaochu((int)(newVect.x),(int)(newVect.y));
							lastPointIndex = newVect;
						}else{
							canCompose = false;
							if(pointAni != null && pointAni.activeSelf){
								PathologicalGames.PoolManager.Pools["objectPool"].Despawn (pointAni.transform);
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Scans the chain from its end backwards and returns the first tile's index that has neither a
	/// fruit basket nor a web on top. (-1,-1) means no such tile exists.
	/// </summary>
	private Vector2 decideAddPointAniPos(){
		Vector2 index = new Vector2(-1,-1);
		for (int i = choseIndex.Count - 1;i >= 0 ; i--) {
			XiaochuObject xiaochuObject = choseIndex[i] as XiaochuObject;
			int x = xiaochuObject.getX();
			int y = xiaochuObject.getY();
			if(topObjects[x,y].getTopObjectType() != TopObjectType.fruitBsket
			   && topObjects[x,y].getTopObjectType() != TopObjectType.zhizhuwang){
				index = new Vector2(x,y);		
				return index;
			}
		}
		return index;
	}
	/// <summary>
	/// Each of the five plain kinds spawns its own coloured pointer prefab, but only when its slot
	/// in DataManager.pet is not -1. Mush uses slot 0, Strawberry 1, Leave 2, Water 3 and Flower 4.
	/// Other tile types spawn nothing.
	/// </summary>
	private void creatPointAni(DataManager.TiledType tiledType){
		//是否有这种元素
		switch(tiledType){
		case DataManager.TiledType.Mush:
			if(DataManager.pet[0] != -1)
			{
				pointAni = PathologicalGames.PoolManager.Pools["objectPool"].Spawn ("jiantoukuosanpurple").gameObject;
			}
			break;
		case DataManager.TiledType.Strawberry:
			if(DataManager.pet[1] != -1)
			{
				pointAni = PathologicalGames.PoolManager.Pools["objectPool"].Spawn ("jiantoukuosanred").gameObject; 
			}
			break;
		case DataManager.TiledType.Leave:
			if(DataManager.pet[2] != -1)
			{
				pointAni = PathologicalGames.PoolManager.Pools["objectPool"].Spawn ("jiantoukuosangreen").gameObject;
			}
			break;
		case DataManager.TiledType.Water:
			if(DataManager.pet[3] != -1)
			{
				pointAni = PathologicalGames.PoolManager.Pools["objectPool"].Spawn ("jiantoukuosanblue").gameObject;
			}
			break;
		case DataManager.TiledType.Flower:
			if(DataManager.pet[4] != -1)
			{
				pointAni = PathologicalGames.PoolManager.Pools["objectPool"].Spawn ("jiantoukuosanyellow").gameObject;
			}
			break;
		}
	}
	#endregion
}
