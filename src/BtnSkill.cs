/*
 * Acts as an option inside a pet list. On click it shrinks the parent's animator, passes its own
 * name as an index to the grandparent BtnSelectPet, and writes that index into DataManager.pet at
 * skillIndex.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnSkill : MonoBehaviour {
    public int skillIndex;

	void Start () {
        GetComponent<Button>().onClick.AddListener(BtnClick);
	}

    private void BtnClick()
    {
        transform.parent.GetComponent<Animator>().SetTrigger("shrink");
        // The GameObject name must be an integer such as "2", or int.Parse throws.
        int index = int.Parse(this.name);
        transform.parent.parent.GetComponent<BtnSelectPet>().ChangeSprite(index);

        DataManager.pet[skillIndex] = index;
    }
}
