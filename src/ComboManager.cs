/*
 * Shows a two-digit combo count as digit sprites from comboFont and a multiplier label, and shows
 * or hides the whole combo object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComboManager : MonoBehaviour {
    public Text mulText;
	public Image count0;
	public Image count1;
	public Sprite[] comboFont;
	
	void Start () {
	}

	/// <summary>
	/// Below 10 the tens image gets comboFont[10]; otherwise a value such as 27 splits into the
	/// digits 2 and 7.
	/// </summary>
	public void SetNum(int num){
		if (num < 10) {
			count1.sprite=comboFont[10];
			count0.sprite=comboFont[num];
		}else{
			int firstNum=num/10;
			int secondNum=num-firstNum*10;
			count1.sprite=comboFont[firstNum];
			count0.sprite=comboFont[secondNum];
		}
	}
	public void SetMul(float mulNum){
        mulText.text = "X "+mulNum.ToString();
	}
	public void ShowCombo(){
		gameObject.SetActive (true);
	}
	public void HideCombo(){
		gameObject.SetActive (false);
	}
}
