/*
 * Handles the pet choice for one slot. petKey names the PlayerPrefs entry that holds the chosen
 * index, and Start restores it. Clicks alternate the "expend" and "shrink" triggers on selectAnim.
 * ChangeSprite saves the index, mirrors it into DataManager.pet and shows the matching sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnSelectPet : MonoBehaviour {
    public Animator selectAnim;
    public Sprite[] sp;
    /// <summary>
    /// Tracks whether the list is open; each click flips it.
    /// </summary>
    private bool show;
    public string petKey;
   
    void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(BtnClick);

        // Defaults to index 0 when nothing has been saved for this key.
        int petIndex = PlayerPrefs.GetInt(petKey, 0);
      
        ChangeSprite(petIndex);
	}

    private void BtnClick()
    {
        if(!show)
        {

            selectAnim.SetTrigger("expend");
            transform.GetComponent<Button>().image.sprite = this.GetComponent<Image>().sprite;
            show = true;
        }
        else
        {
            show = false;
            selectAnim.SetTrigger("shrink");
        }
    }

    public void ChangeSprite(int index)
    {
        PlayerPrefs.SetInt(petKey, index);

        int mIndex = 0;
        // Maps the key to a DataManager.pet slot: "ppet" 0, "rpet" 1, "gpet" 2, "opet" 3, "ypet"
        // 4; any other key stays at slot 0.
        if(petKey == "ppet")
        {
            mIndex = 0;
        }
        else if(petKey == "rpet")
        {
            mIndex = 1;
        }
        else if(petKey == "gpet")
        {
            mIndex = 2;
        }
        else if(petKey == "opet")
        {
            mIndex = 3;
        }
        else if(petKey == "ypet")
        {
            mIndex = 4;
        }

        DataManager.pet[mIndex] = index;

        // index must lie within sp, or the array access throws.
        this.GetComponent<Image>().sprite = sp[index];
    }

}
