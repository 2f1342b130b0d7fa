using UnityEngine;

public class HeroEye : MonoBehaviour
{
    public Animator anim;
    
	// Use this for initialization
	void Start ()
    {
	
	}

	// Update is called once per frame
	void Update ()
    {

    }

    public void ToNormal()
    {
        anim.SetTrigger("normal");
    }

    /// <summary>
    /// Not public, but Unity can still call it by name, for example from an animation event.
    /// </summary>
    void ToHit()
    {
        anim.SetTrigger("ishit");
    }
}
