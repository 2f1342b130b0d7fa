/*
 * Builds the board's frame pieces and line-obstacle grids, and runs the per-frame hint, input and
 * release flow for a selection made while the mouse button is held. creatQipanFrame and the two
 * creatLianxianZhangai methods read middleObjects, DataManager.qipanSize and the level type
 * arrays, placing a 7-wide board inside the 9x9 arrays. Update looks for an available move
 * whenever havaRemind has been cleared, reshuffles or ends the game when none exists, repeats a
 * hint every 3 seconds, and on mouse release calls playMouseUp. A release with enough chosen
 * objects goes through useSkill, which starts the flyObject coroutine. That coroutine sends each
 * chosen object off, damages nearby obstacles, then hands over to expObjectInorder or
 * expObjectCompletMove, which settles attacks and the step count and calls fallingObject.
 */
using UnityEngine;
using System.Collections;
using System;
using Assets.Scripts.Xiaochu;
using PathologicalGames;
using DG.Tweening;
public partial class XiaochuControler : MonoBehaviour {
	
	/// <summary>
	/// Outlines the part of the board that is not a caodui obstacle. A piece goes on each outer
	/// edge whose edge cell is not caodui, and on each inner side where a caodui cell meets a
	/// non-caodui cell. In every test the cast to XiaochuZhangai is reached only when getMiddleType
	/// is zhangai, because || stops early otherwise. A caodui cell on the outer edge gets no piece
	/// on its outer side, since both the border loops and the inner loops skip that side.
	/// </summary>
	private void creatQipanFrame(){
		// A 7-wide board sits inside the 9x9 arrays at columns 1..7 and rows 2..8, so the loops
		// below use those bounds instead of 0..8.
		if (DataManager.qipanSize == 7) {
			for (int i=1;i<8;i++) {
				if(middleObjects[i,2].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i,2]).getZhangaiType() != XiaochuZhangaiType.caodui){
					Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
					frame.rotation = Quaternion.Euler (0,0,90);
					// Row pieces are rotated 90 degrees and placed on row line j, the line below
					// cell row j. The line past the last row is index 9, so the arrays
					// of row lines are one taller than the cell grid.
					frame.position = indexToLocalPositionLianxianRow (i, 2);
				}

				if(middleObjects[i,8].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i,8]).getZhangaiType() != XiaochuZhangaiType.caodui){
					Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
					frame.rotation = Quaternion.Euler(0,0,90); 
					frame.position = indexToLocalPositionLianxianRow(i,9);
				}
			}
		} else {
			for (int i=0;i<9;i++){
				if(middleObjects[i,0].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i,0]).getZhangaiType() != XiaochuZhangaiType.caodui){
					Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
					frame.rotation = Quaternion.Euler(0,0,90); 
					frame.position = indexToLocalPositionLianxianRow(i,0);
				}

				if(middleObjects[i,8].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i,8]).getZhangaiType() != XiaochuZhangaiType.caodui){
					Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
					frame.rotation = Quaternion.Euler(0,0,90); 
					frame.position = indexToLocalPositionLianxianRow(i,9);
				}
			}
		}


		if (DataManager.qipanSize == 7) {
			// The same border in the other direction uses unrotated column pieces. The right line
			// past column 7 is placed with index 8, one beyond the last cell column.
			for (int j=2;j<9;j++) {
				if(middleObjects[1,j].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[1,j]).getZhangaiType() != XiaochuZhangaiType.caodui){
					Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
					frame.position = indexToLocalPositionLianxianColumn(1,j);
				}
				if(middleObjects[7,j].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[7,j]).getZhangaiType() != XiaochuZhangaiType.caodui){
					Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
					frame.position = indexToLocalPositionLianxianColumn(8,j);
				}
			}
		} else {
			for (int j=0;j<9;j++) {
				if(middleObjects[0,j].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[0,j]).getZhangaiType() != XiaochuZhangaiType.caodui){
					Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
					frame.position = indexToLocalPositionLianxianColumn(0,j);
				}
				if(middleObjects[8,j].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[8,j]).getZhangaiType() != XiaochuZhangaiType.caodui){
					Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
					frame.position = indexToLocalPositionLianxianColumn(8,j);
				}
			}
		}
			

		// Inner pass: each neighbour of a caodui cell that is not caodui gets a piece on the
		// shared line. The i!=1, i!=7, j!=2 and j!=8 checks keep neighbour reads inside the 7-wide
		// window. Two adjacent caodui cells draw nothing between them, and a line is drawn only
		// from the caodui side, so each shared line is spawned once.
		if (DataManager.qipanSize == 7) {
			for (int i=1;i<8;i++) {
				for (int j=2;j<9;j++) {
					if(middleObjects[i,j].getMiddleType()==MiddleType.zhangai && ((XiaochuZhangai)middleObjects[i,j]).getZhangaiType() == XiaochuZhangaiType.caodui){
						if(i!=1){
							if(middleObjects[i-1,j].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i-1,j]).getZhangaiType() != XiaochuZhangaiType.caodui){
								Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
								// The line left of cell (i,j) is column line i, and the line right of
								// it is i+1. In the same way the line below is row line j and the
								// line above is j+1.
								frame.position = indexToLocalPositionLianxianColumn(i,j);
							}
						}
						if(i!=7){
							if(middleObjects[i+1,j].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i+1,j]).getZhangaiType() != XiaochuZhangaiType.caodui){
								Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
								frame.position = indexToLocalPositionLianxianColumn(i+1,j);
							}
						}
						if(j!=2){
							if(middleObjects[i,j-1].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i,j-1]).getZhangaiType() != XiaochuZhangaiType.caodui){
								Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
								frame.rotation = Quaternion.Euler(0,0,90); 
								frame.position = indexToLocalPositionLianxianRow(i,j);
							}
						}
						if(j!=8){
							if(middleObjects[i,j+1].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i,j+1]).getZhangaiType() != XiaochuZhangaiType.caodui){
								Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
								frame.rotation = Quaternion.Euler(0,0,90); 
								frame.position = indexToLocalPositionLianxianRow(i,j+1);
							}
						}
					}
				}
			}
		} else {
			// Same inner pass over the full 9x9 grid, with the edge checks made against 0 and 8.
			for (int i=0;i<9;i++) {
				for (int j=0;j<9;j++) {
					if(middleObjects[i,j].getMiddleType()==MiddleType.zhangai && ((XiaochuZhangai)middleObjects[i,j]).getZhangaiType() == XiaochuZhangaiType.caodui){
						if(i!=0){
							if(middleObjects[i-1,j].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i-1,j]).getZhangaiType() != XiaochuZhangaiType.caodui){
								Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
								frame.position = indexToLocalPositionLianxianColumn(i,j);
							}
						}
						if(i!=8){
							if(middleObjects[i+1,j].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i+1,j]).getZhangaiType() != XiaochuZhangaiType.caodui){
								Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
								frame.position = indexToLocalPositionLianxianColumn(i+1,j);
							}
						}
						if(j!=0){
							if(middleObjects[i,j-1].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i,j-1]).getZhangaiType() != XiaochuZhangaiType.caodui){
								Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
								frame.rotation = Quaternion.Euler(0,0,90); 
								frame.position = indexToLocalPositionLianxianRow(i,j);
							}
						}
						if(j!=8){
							if(middleObjects[i,j+1].getMiddleType()!=MiddleType.zhangai || ((XiaochuZhangai)middleObjects[i,j+1]).getZhangaiType() != XiaochuZhangaiType.caodui){
								Transform frame = PoolManager.Pools["objectPool"].Spawn("frame");
								frame.rotation = Quaternion.Euler(0,0,90); 
								frame.position = indexToLocalPositionLianxianRow(i,j+1);
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Fills every slot of lianxianZhangaiColumn from level codes. -1 gives an empty
	/// LianxianZhangai with no pooled object. 0, 1 and 2 spawn shuzhishu pieces of type mutiao with
	/// a last argument of 1, 2 and 3, and 3 spawns a tielanganshu piece of type tietiao. A code
	/// outside -1..3 matches no case, so that slot keeps whatever it held before.
	/// </summary>
	private void creatLianxianZhangaiColumn(){
		for (int i = 0; i < lianxianZhangaiColumn.GetLength ( 0 ); i++) {
			for (int j= 0; j < lianxianZhangaiColumn.GetLength(1); j++) {
				//在QL为7的时候  需要把边框的一圈减掉  把中间QL为7的数据用进去
				int type;
				if(DataManager.qipanSize == 7)
				{
					// For a 7-wide board the level data is 7-based. Slots outside rows 2..8 and
					// columns 2..8 become empty, and the rest are shifted by (-1,-2) into the
					// data. For example, slot (2,2) reads data (1,0).
					if(i < 2 || i > 8 || j < 2 || j > 8 )
					{
						type = -1;
					}
					else
					{
						type = lianxianTypeColumn[i-1,j-2];
					}
				}
				else
				{
					// On a 9-wide board the slot and data indices are the same, so
					// lianxianTypeColumn must be at least as large as lianxianZhangaiColumn in
					// both dimensions.
					type = lianxianTypeColumn[i,j];
				}
				switch(type){
				case -1://没有连线障碍  创建一个什么也没有的对象
					lianxianZhangaiColumn[i,j] = new LianxianZhangai(null,LianxianZhangaiType.none,Direction.none,9999,i,j,this);
					break;
				case 0://有一根连线障碍
					lianxianZhangaiColumn[i,j] = creatLianxianZhangaiFromPool("shuzhishu",i,j,LianxianZhangaiType.mutiao,Direction.shu, 1);
					break;
				case 1://有两根连线障碍
					lianxianZhangaiColumn[i,j] = creatLianxianZhangaiFromPool("shuzhishu",i,j,LianxianZhangaiType.mutiao,Direction.shu, 2);
					break;
				case 2://有三根连线障碍
					lianxianZhangaiColumn[i,j] = creatLianxianZhangaiFromPool("shuzhishu",i,j,LianxianZhangaiType.mutiao,Direction.shu, 3);
					break;
				case 3://有铁链连线障碍
					lianxianZhangaiColumn[i,j] = creatLianxianZhangaiFromPool("tielanganshu",i,j,LianxianZhangaiType.tietiao,Direction.shu, 9999);
					break;
					
				}
			}
		}
		
	}
	/// <summary>
	/// Row counterpart of creatLianxianZhangaiColumn. The same codes map to the same pieces, but
	/// with Direction.heng instead of Direction.shu.
	/// </summary>
	private void creatLianxianZhangaiRow(){
		for (int i = 0; i < lianxianZhangaiRow.GetLength ( 0 ); i++) {
			for (int j= 0; j < lianxianZhangaiRow.GetLength(1); j++) {
				//在QL为7的时候  需要把边框的一圈减掉  把中间QL为7的数据用进去
				int type;
				if(DataManager.qipanSize == 7)
				{
					// Row lines use an offset window of columns 1..7 and rows 3..9, because row
					// lines run one wider than the cells.
					if(i < 1 || i > 7 || j < 3 || j > 9 )
					{
						type = -1;
					}
					else
					{
						// For example, slot (1,3) reads data (0,1) and slot (7,9) reads data
						// (6,7).
						type = lianxianTypeRow[i-1,j-2];
					}
				}
				else
				{
					type = lianxianTypeRow[i,j];
				}
				switch(type){
				case -1://没有连线障碍  创建一个什么也没有的对象
					lianxianZhangaiRow[i,j] = new LianxianZhangai(null,LianxianZhangaiType.none,Direction.none,9999,i,j,this);
					break;
				case 0://有一根连线障碍
					lianxianZhangaiRow[i,j] = creatLianxianZhangaiFromPool("shuzhishu",i,j,LianxianZhangaiType.mutiao,Direction.heng, 1);
					break;
				case 1://有两根连线障碍
					lianxianZhangaiRow[i,j] = creatLianxianZhangaiFromPool("shuzhishu",i,j,LianxianZhangaiType.mutiao,Direction.heng, 2);
					break;
				case 2://有三根连线障碍
					lianxianZhangaiRow[i,j] = creatLianxianZhangaiFromPool("shuzhishu",i,j,LianxianZhangaiType.mutiao,Direction.heng, 3);
					break;
				case 3://有铁链连线障碍
					lianxianZhangaiRow[i,j] = creatLianxianZhangaiFromPool("tielanganshu",i,j,LianxianZhangaiType.tietiao,Direction.heng, 9999);
					break;
					
				}
			}
		}

	}

	/// <summary>
	/// Called every frame from Update. remindXiaochuCD counts down by frame time. Once it reaches
	/// zero, remindCount goes up, each object in remindList gets a punch-scale if play is allowed,
	/// and the timer restarts at 3. The hint therefore repeats about every 3 seconds, or about
	/// every 180 frames at 60 fps.
	/// </summary>
	private void remindXiaochu(){
		remindXiaochuCD -= Time.deltaTime;
		if (remindXiaochuCD <= 0) {
			remindCount ++;
			if(getCanplay()){
				for (int j = 0; j < remindList.Count; j++) {
					(remindList[j] as XiaochuObject).punchScale(false);
				}
			}
			remindXiaochuCD = 3;
		}
	}
	// Update is called once per frame
	void Update () {
		// havaRemind is set before the check, so the search for an available move runs once each
		// time the flag is cleared, not every frame.
		if (!havaRemind) {
			havaRemind = true;
			if(!checkRemindXiaochu()){
				//重排棋盘
				if(lianxuRemindCount > 0) {
					if(getCanplay()){
						lianxuRemindCount --;
						reSetQipan();
					}
				}
				else {
					// Once the reshuffles have run out, steps are forced to 0 and the game goes to
					// its end accounting.
					gameCtr.stepManager.SetStep(0);
					gameCtr.AccountEnd();
				}
			}
			else
			{
				// A move exists, so the hint timer restarts at 3 seconds before the first hint
				// shows.
				remindXiaochuCD = 3;
			}
		}
		remindXiaochu();
		if (Input.GetMouseButtonDown (0) && getCanplay()) {
			mouseonclick = true;
		}
		
		// Unlike the press, the release is not gated by getCanplay. playMouseUp runs before
		// comboManager.
		if (Input.GetMouseButtonUp (0)) {
			playMouseUp();
			comboManager();
		}
		daojuManager.decideHammerExpFalling ();
	}
	/// <summary>
	/// Spawns the named effect at the origin and grows it from zero to full size while moving it to
	/// (0,1.5,0) over 0.3 s. After a 1 s delay it shrinks to zero over 0.15 s. Scale is set back to
	/// 1 before the despawn, so the pooled instance is not reused at zero size. The sound is looked
	/// up as "Sound_" plus the same name.
	/// </summary>
	void playPraiseWord(string name){
		Transform effect = playEffect(name,new Vector3(0,0,0)).transform;
		effect.localScale = new Vector3(0,0,0);
		effect.DOMove(new Vector3(0,1.5f,0),0.3f);
		effect.DOScale(new Vector3(1,1,1),0.3f).SetEase(Ease.OutSine);
		effect.DOScale(new Vector3(0,0,0),0.15f).SetDelay(1).OnComplete(()=>{
			effect.localScale = new Vector3(1,1,1);
			PoolManager.Pools["objectPool"].Despawn(effect);
		});

		playSound("Sound_"+name,gameObject);
	}
	/// <summary>
	/// Settles the selection when the button goes up. The praise word depends on the count of
	/// choseIndex against the three ScoleManager thresholds, and a count below comble1RequireNum
	/// shows none. If the thresholds were 6, 9 and 12, a count of 10 would play praiseword2.
	/// </summary>
	void playMouseUp(){
		if (choseIndex.Count >= ScoleManager.comble1RequireNum && choseIndex.Count < ScoleManager.comble2RequireNum) {
			playPraiseWord("praiseword1");
		}
		else if (choseIndex.Count >= ScoleManager.comble2RequireNum && choseIndex.Count < ScoleManager.comble3RequireNum) {
			playPraiseWord("praiseword2");
		}
		else if (choseIndex.Count >= ScoleManager.comble3RequireNum) {
			playPraiseWord("praiseword3");
		}

		//把记录第一个颜色的屏幕闪烁还原
		if (choseIndex.Count > 0) {
			lianxianChangeObjectAlpha(((XiaochuObject)choseIndex[0]).getXiaochuType(),1/0.7f,1);
		}
		// A skill fires only with at least 3 chosen objects and steps left. With 3 or more objects
		// but no steps, control falls to the else-if below and the selection is undone.
		if (choseIndex.Count >= 3 && gameCtr.stepManager.StepNum > 0) {
			if(guideManger.ifGuideLevel() && !guideManger.AllGuideComplete){//如果有可玩性指导关卡  判断玩家滑动的小触形式是否正确
				if (guideManger.decideXiaochuGuideSuccess()) { //正确
					playSoundWithVolumn("Sound_touchup",((XiaochuObject)choseIndex[0]).item,0.5f);
					useSkill();
					gameCtr.ShowQiPanMask();
				}
				else {//不正确就不能放技能
					cancleSkill ();
					// The length is saved first, and each pass hands removeObjectFromchose the
					// current last element, so the selection is unwound from its end.
					int cIndexLength = choseIndex.Count;
					changeObjectNumBuLianxian(0);
					for (int j  = 0; j < cIndexLength; j++) {
						removeObjectFromchose((XiaochuObject)choseIndex[choseIndex.Count - 1],cIndexLength);
					}
				}
			}
			else {//没有可玩性指导关卡  直接发放技能
				playSoundWithVolumn("Sound_touchup",((XiaochuObject)choseIndex[0]).item,0.5f);
				useSkill();
				gameCtr.ShowQiPanMask();
			}
		}
		else if (choseIndex.Count > 0) {//不触发技能之前也要把选择的小触还原
			cancleSkill ();
			int cIndexLength = choseIndex.Count;
			changeObjectNumBuLianxian(0);
			for (int j  = 0; j < cIndexLength; j++) {
				removeObjectFromchose((XiaochuObject)choseIndex[choseIndex.Count - 1],cIndexLength);
			}
			//如果没有在选择的时候出触发技能所需的小触范围 要销毁技能触发的提示动画
			if(pointAni != null && pointAni.activeSelf)
			{
				// The hint ring is despawned only on this branch. When a skill fires, flyObject
				// may use it through composeSkillObjcect.
				PoolManager.Pools["objectPool"].Despawn(pointAni.transform);
			}
		}
		// jLength is read once, so removePointLine is called exactly as many times as pointLine
		// had entries when the loop began.
		for (int j  = 0, jLength = pointLine.Count; j < jLength; j++) {
			removePointLine();
		}
		mouseonclick = false;
	}

	/// <summary>
	/// Commits the selection. lianxuRemindCount goes back to 8, and decideFlyObject runs before
	/// flyObject starts, which reads choseFlyObject and expFlyObject. Unity's StartCoroutine runs
	/// flyObject up to its first yield before returning, so the first chosen object is handled
	/// before the clears below.
	/// </summary>
	void useSkill(){
		lianxuRemindCount = 8;
		decideFlyObject ();
		StartCoroutine(flyObject());
		setTriggerExp (false);
		tiggerSkillObject.Clear ();
		expTriggerExpSkillObject.Clear ();
		clearExpCircle (false);
		getKuosanObject ().Clear ();
	}
	/// <summary>
	/// Drops a pending skill without firing it. expFlyObject is cleared here but kept by useSkill
	/// for flyObject, and clearExpCircle gets true here instead of false.
	/// </summary>
	public void cancleSkill(){
		setTriggerExp (false);
		expFlyObject.Clear ();
		clearExpCircle(true);
		tiggerSkillObject.Clear ();
		expTriggerExpSkillObject.Clear ();
		removeKuosan ();
	}
	//把因扩散技能选中的对象重新变回正常小触
	public void changeKuosanObjectToNomal(XiaochuObject kuosanObject,XiaochuType type){
		// Despawns the object at the kuosan object's cell and stores in middleObjects a fresh
		// normal-skill object of the given type. The new object comes from the pool named after
		// the type, at that cell's position.
		int i = kuosanObject.getX ();
		int j = kuosanObject.getY ();
		DespawnXiaochuObject(middleObjects[i,j]);
		middleObjects[i,j] = creatXiaochuObjectFromPool(type.ToString(),i,j,
		                                                type,SkillType.normal,indexToLocalPositionXiaochu(i,j));
	}
	
	//在点击每次结束时，就把触发的小触类型增加到场景中记录触类型的集合中去 包括爆破触发的技能小触
	private void recordTriggerSkillNum(){
		// Adds this round's counts for the five tile types to the running totals. Both tables hold
		// boxed ints under each type's name. All five keys must already be present in both tables,
		// since unboxing a missing entry fails.
		trigerSkillNum [DataManager.TiledType.Flower.ToString ()] = (int)trigerSkillNum [DataManager.TiledType.Flower.ToString ()] + (int)currentRoundXiaochuCount [DataManager.TiledType.Flower.ToString ()];
		trigerSkillNum [DataManager.TiledType.Leave.ToString ()] = (int)trigerSkillNum [DataManager.TiledType.Leave.ToString ()] + (int)currentRoundXiaochuCount [DataManager.TiledType.Leave.ToString ()];
		trigerSkillNum [DataManager.TiledType.Mush.ToString ()] = (int)trigerSkillNum [DataManager.TiledType.Mush.ToString ()] + (int)currentRoundXiaochuCount [DataManager.TiledType.Mush.ToString ()];
		trigerSkillNum [DataManager.TiledType.Strawberry.ToString ()] = (int)trigerSkillNum [DataManager.TiledType.Strawberry.ToString ()] + (int)currentRoundXiaochuCount [DataManager.TiledType.Strawberry.ToString ()];
		trigerSkillNum [DataManager.TiledType.Water.ToString ()] = (int)trigerSkillNum [DataManager.TiledType.Water.ToString ()] + (int)currentRoundXiaochuCount [DataManager.TiledType.Water.ToString ()];
	}
	/// <summary>
	/// Shows a score popup at the object's cell. hengxiao, zhongxiao and shizi objects pass 2 when
	/// belongXiaochu is true and 3 when it is false; any other skill type passes 1 either way.
	/// </summary>
	public void playPiaozi(XiaochuObject flyObject,bool belongXiaochu){
		if(flyObject.getSkillType() == SkillType.hengxiao || flyObject.getSkillType() == SkillType.zhongxiao || flyObject.getSkillType() == SkillType.shizi){
			if(belongXiaochu){
				scoleManger.playPiaozi(indexToLocalPositionXiaochu(flyObject.getX(),flyObject.getY()),2);
			}else{
				scoleManger.playPiaozi(indexToLocalPositionXiaochu(flyObject.getX(),flyObject.getY()),3);
			}
		}else{
			scoleManger.playPiaozi(indexToLocalPositionXiaochu(flyObject.getX(),flyObject.getY()),1);
		}
	}

	/// <summary>
	/// Sends each chosen object off in turn, 0.05 s apart, so ten objects take about half a second
	/// before the skill stage begins. An object whose top object is neither fruitBsket nor
	/// zhizhuwang explodes and flies to the counter. Under a fruitBsket it does so only if
	/// getDestoryCount minus choseFlyObject.Count is at most zero; for example, 4 with 5 chosen
	/// gives -1. Otherwise the object flies to its own position with both flags false.
	/// </summary>
	IEnumerator flyObject(){
		bool ifhavaPlaySound = false;
		for(int i = 0;i < choseFlyObject.Count;i++){
			XiaochuObject flyObject = (XiaochuObject)choseFlyObject[i];
			int x = flyObject.getX();
			int y = flyObject.getY();
			if(topObjects[x,y].getTopObjectType() != TopObjectType.fruitBsket
			   && topObjects[x,y].getTopObjectType() != TopObjectType.zhizhuwang){
				playEffect("xiaochubaozha",indexToLocalPositionXiaochu(x,y));
				destoryZaoze(x,y);
				bool belongTar = false;
				int index = 0;
				// The loop keeps the last matching task index. The target x is -1.6 plus that
				// index, so index 2 gives 0.4; a type that is in no task goes to (-2.5,4.5).
				for (int j  = 0;j < gameCtr.taskManager.task.Count;j++) {
					if(flyObject.getTileType() == gameCtr.taskManager.task[j].TaskType){
						belongTar = true;
						index = j;
					}
				}
				Vector3 targePos;
				if(!belongTar){
					targePos = new Vector3(-2.5f,4.5f,0);
				}else{

					targePos = new Vector3(-1.6f+index,4.7f,0);
				}
				//飘分数
				playPiaozi(flyObject, true);
				//播放小触飞行音效
				if (!ifhavaPlaySound) { 
					// ifhavaPlaySound limits the flight sound to one play per call, on the first
					// object that reaches this branch.
					ifhavaPlaySound = true;
					playSoundWithVolumn("Sound_fireobject",flyObject.item,0.5f);
				}
				//小触飞行到计数板
				flyUp(flyObject,targePos,0.6f,true,true);
				//如果有目标技能引发的指示光圈 判断是不是现在点击的小触  如果是 则在这里引发技能
				if(pointAni != null && pointAni.activeSelf && lastPointIndex.x == x && lastPointIndex.y == y){
					composeSkillObjcect(flyObject,lastPointIndex);
				}
			}else if(topObjects[x,y].getTopObjectType() == TopObjectType.fruitBsket && topObjects[x,y].getDestoryCount() - choseFlyObject.Count <= 0){
				// This branch plays no flight sound and does not check pointAni.
				playEffect("xiaochubaozha",indexToLocalPositionXiaochu(x,y));
				destoryZaoze(x,y);
				bool belongTar = false;
				int index = 0;
				for (int j  = 0;j < gameCtr.taskManager.task.Count;j++) {
					if(flyObject.getTileType() == gameCtr.taskManager.task[j].TaskType){
						belongTar = true;
						index = j;
					}
				}
				Vector3 targePos;
				if(!belongTar){
					targePos = new Vector3(-2.5f,4.5f,0);
				}else{
					
					targePos = new Vector3(-1.6f+index,4.7f,0);
				}
				//飘分数
				playPiaozi(flyObject, true);
				flyUp(flyObject,targePos,0.6f,true,true);
			}else{
				flyUp(flyObject,flyObject.item.transform.position,0.6f,false,false);
			}
			//如果有在棋盘中被影响的障碍  则让所有障碍爆炸
			destoryRoundZhangai(x,y);
			destoryRoundLianxianZhangai(x,y);
			destoryBasketAndZhizhuwang(x,y,0,true);
			yield return new WaitForSeconds(0.05f);
		}
		// After the loop, expFlyObject decides the next stage. A non-empty list starts the ordered
		// explosions from entry 0, and an empty one goes straight to the wait-and-settle step.
		beAffectXiaochuZhangai.Clear();
		skillCount = expFlyObject.Count;
		//顺序引发技能 这个判断决定了爆破小触触发的小触之间并不是齐头并进的
		if(expFlyObject.Count > 0){
			ArrayList firestSkillArray = expFlyObject[0] as ArrayList;
			// Each entry is an ArrayList whose first element is a Vector3. Its z holds the skill
			// type as a float, which is cast through int to SkillType. Only shizi, hengxiao and
			// zhongxiao pick an explosion sound, played from the last chosen object.
			SkillType firstBombType = (SkillType)(int)((Vector3)firestSkillArray[0]).z;
			//播放爆炸音效
			GameObject playObject = ((XiaochuObject)choseFlyObject[choseFlyObject.Count - 1]).item;
			//爆炸音效
			if(firstBombType == SkillType.shizi){
				playSoundWithVolumn("Sound_bombshizi",playObject,1f);
			}else if(firstBombType == SkillType.hengxiao || firstBombType == SkillType.zhongxiao){
				playSoundWithVolumn("Sound_bombhs",playObject,1f);
			}

			StartCoroutine(expObjectInorder(firestSkillArray,0));
		}else{
			StartCoroutine(expObjectCompletMove());
		}
	}
	/// <summary>
	/// Waits one frame per pass until expFlyObjectCount is zero or below, then settles the move. It
	/// clears the fly lists, picks the tile type with the largest count this round, applies attacks
	/// for all five types, updates the step count and calls fallingObject.
	/// </summary>
	IEnumerator expObjectCompletMove(){
		for(int i = 0;;i++){
			if(expFlyObjectCount <= 0){
				break;
			}
			yield return null;
		}
		choseFlyObject.Clear();
		expFlyObject.Clear();
		//记录攻击的是哪只料理宠物
		string attackPet = string.Empty;
		int max = 0;
		// Only a strictly larger count replaces the choice, so on a tie the first key met in
		// enumeration wins. If no count is above 0, attackPet stays string.Empty.
		foreach (string key in currentRoundXiaochuCount.Keys) {
			if((int)currentRoundXiaochuCount[key] > max){
				attackPet = key;
				max =(int)currentRoundXiaochuCount[key];
			}
		}
		decideAtackMethod(DataManager.TiledType.Flower,attackPet);
		decideAtackMethod(DataManager.TiledType.Water,attackPet);
		decideAtackMethod(DataManager.TiledType.Mush,attackPet);
		decideAtackMethod(DataManager.TiledType.Strawberry,attackPet);
		decideAtackMethod(DataManager.TiledType.Leave,attackPet);
		// The step count is updated before fallingObject is called.
		gameCtr.stepManager.UpdateStep();
		fallingObject(true, true);

	}
}
