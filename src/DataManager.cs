/*
 * Holds shared game state in static fields, wraps AdMob banner and interstitial calls, and stores
 * gold, energy and prop counts in PlayerPrefs. Each count is saved next to a paired "def" key
 * holding a linear function of it, and reads rebuild the count from that key when the two
 * disagree. It also formats seconds as mm:ss and looks up a pet's skill text.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;

public class DataManager : MonoBehaviour {

	public enum TiledType{
		Leave,
		Water,
		Flower,
		Strawberry,
		Mush,
		Swamp,
		Diamond,
		Box,
		Bomb,
		FruitBasket,
		Damage,
		HIron,
		VIron,
		Gift,
		Barrel,
		HWood,
		VWood,
		Bulb,
		Ice,
		Web,
		JellyBlame,
		Grass
	}
	public static float percent = 0.0f;
	public static string  level = "1";
	public static bool isSoundPlay = true;
	public static bool adson;
	public static string scenename = "main";
	public static int maxEnery = 5;
	public static int nowEnery = 0;
	public static float totalrotation = 0;
	public static float  leftSeconds = RECOVYTIME;

	public static int[,] GetTitleArray;
	public static int[,] GetVTitleArray;
	public static int[,] GetHTitleArray;
	public static int[,] GetTitleSkill;
	public static int[,] GetTitleTop;
	public static int[] GetGameSetting;
	public static int[] GetStarAndAttri;
	public static bool hasInitMap = false;
	public static bool hasInitAds = false;
	public const int RECOVYTIME = 1800;
	public static int[] pet = new int[5];
	public static int PetSkillMaxNum = 16;
	public static int qipanSize = 7;
	public const int PROPPRICE = 50;
	
	/// <summary>
	/// Configures both ad units and starts loading the first interstitial, so that ShowInnerAds can
	/// find one ready.
	/// </summary>
	public static void InitAds(){
		admob.Admob.Instance().initAdmob("ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID","ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID");
		admob.Admob.Instance().loadInterstitial();
	}

	public static void ShowInnerAds(){

		// If no interstitial is ready yet, a load is started instead, so a later call can show it.
		if(admob.Admob.Instance().isInterstitialReady()){
			admob.Admob.Instance().showInterstitial();
		}else{
			admob.Admob.Instance().loadInterstitial();
		}
	}



	public static void ShowBanner(){
		admob.Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0);
	}
	
	public static void HideBanner(){
		admob.Admob.Instance().removeBanner();
	}

	
	/// <summary>
	/// golddef stores 2*gold - 2, so on a mismatch gold is rebuilt as golddef/2 + 1. From the
	/// defaults (0, -2), adding 50 gives golddef 98 and gold 50. A total below zero resets both
	/// keys to that empty pair.
	/// </summary>
	public static void AddGold(int num){
		int gold=PlayerPrefs.GetInt("gold",0);
		int goldRecord = PlayerPrefs.GetInt("golddef",-2);
		if(gold != (goldRecord/2)+1){
			gold = (goldRecord/2) + 1;
		}
		goldRecord += 2*num;

		gold=gold+num;
		if(goldRecord<-2){
		   goldRecord = -2;
		   gold = 0;
		}
		// The tagged label is updated only when one is present in the scene.
		if(null != GameObject.FindGameObjectWithTag("goldtext")){
			GameObject.FindGameObjectWithTag("goldtext").GetComponent<Text>().text=gold.ToString();
		}

		PlayerPrefs.SetInt("gold",gold);
		PlayerPrefs.SetInt("golddef",goldRecord);
	}
	
	public static int GetGold(){
		int gold=PlayerPrefs.GetInt("gold",0);
		int goldRecord = PlayerPrefs.GetInt("golddef",-2);
		if(gold != (goldRecord/2)+1){
			gold = (goldRecord/2) + 1;
		}
		return gold;
	}
	
	public static void AddEnery(int addNum){
		// enerydef stores 2*energy - 1 and defaults to 9 for maxEnery 5. Adding 1 gives 11, so
		// nowEnery is (11+1)/2 = 6, with no upper cap.
		int eneryDef = PlayerPrefs.GetInt("enerydef",maxEnery*2-1); 
		eneryDef += 2*addNum;
		nowEnery = (eneryDef + 1)/2;
		PlayerPrefs.SetInt("enery",nowEnery);
		PlayerPrefs.SetInt("enerydef",eneryDef);
	}
	
	
	/// <summary>
	/// The "def" key holds 2*num - 1, and its default of -1 means 0. On a mismatch such as def 5,
	/// the count is rebuilt as (5+1)/2 = 3.
	/// </summary>
	public static int GetPropNum(string propkey){
		int num = PlayerPrefs.GetInt(propkey,0);
		int numdef = PlayerPrefs.GetInt(propkey+"def",-1);
		if(numdef !=2*num - 1){
			num = (numdef + 1)/2;
		}
		return num;
	}
	
	/// <summary>
	/// Both keys grow by matching amounts, num and 2*num, so a pair that was consistent stays
	/// consistent.
	/// </summary>
	public static void AddProp(string propkey,int num){
		int count = PlayerPrefs.GetInt(propkey,0);
		int countdef = PlayerPrefs.GetInt(propkey+"def",-1);		
		PlayerPrefs.SetInt(propkey,count+num);
		PlayerPrefs.SetInt(propkey+"def",countdef+2*num);
	}

    /// <summary>
    /// Indexes 0 to 3 map to hammer, brush, magic and forceSwap, with the same paired update as the
    /// string overload; any other index does nothing.
    /// </summary>
    public static void AddProp(int propIndex,int num){
		switch(propIndex){
		case 0:
			int count0 = PlayerPrefs.GetInt("hammer",0);
			int countdef0 = PlayerPrefs.GetInt("hammerdef",-1);		
			PlayerPrefs.SetInt("hammer",count0+num);
			PlayerPrefs.SetInt("hammerdef",countdef0+2*num);
			break;
		case 1:
			int count1 = PlayerPrefs.GetInt("brush",0);
			int countdef1 = PlayerPrefs.GetInt("brushdef",-1);		
			PlayerPrefs.SetInt("brush",count1+num);
			PlayerPrefs.SetInt("brushdef",countdef1+2*num);
			break;
		case 2:
			int count2 = PlayerPrefs.GetInt("magic",0);
			int countdef2 = PlayerPrefs.GetInt("magicdef",-1);		
			PlayerPrefs.SetInt("magic",count2+num);
			PlayerPrefs.SetInt("magicdef",countdef2+2*num);
			break;
		case 3:
			int count3 = PlayerPrefs.GetInt("forceSwap",0);
			int countdef3 = PlayerPrefs.GetInt("forceSwapdef",-1);		
			PlayerPrefs.SetInt("forceSwap",count3+num);
			PlayerPrefs.SetInt("forceSwapdef",countdef3+2*num);
			break;
		default:
			break;
		}    
	}

    /// <summary>
    /// Minutes are not wrapped into hours: 3725 seconds gives "62:05" and 65 gives "01:05".
    /// </summary>
    public static string SecondsToString (int seconds){
		string timeString=string.Empty;
		int mins=seconds/60;
		int secs = seconds - mins*60;
		
		if(mins < 10){
			timeString = timeString + "0" + mins.ToString() + ":";
		}else{
			timeString = timeString + mins.ToString() + ":";
		}
		if(secs < 10){
			timeString = timeString + "0" + secs.ToString();
		}else{
			timeString = timeString + secs.ToString();
		}
		
		return timeString;
	}
	
	/// <summary>
	/// Only the second character of petName selects the text, so the name needs at least two
	/// characters. Values other than 0 to 3 return an empty string.
	/// </summary>
	public static string GetPetAbout(string petName){
		string str = string.Empty;
		if(petName[1].ToString() == "0"){
			str = "技能:砖块扩散,与同色砖块相连周围砖块变色";
		}else if(petName[1].ToString() == "1"){
			str = "技能:纵向炸弹,与同色砖块三连引爆上下四格";
		}else if(petName[1].ToString() == "2"){
			str = "技能:横向炸弹,与同色砖块三连引爆左右四格";
		}else if(petName[1].ToString() == "3"){
			str = "技能:十字炸弹,与同色砖块三连引爆纵横三格";
		}
		return str;
	}

}
