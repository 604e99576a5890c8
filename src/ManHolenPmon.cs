/*
 * Counts taps on this object and plays a defeat clip for the early taps and an exit clip after
 * that. It keeps the first instance registered as a static reference. AnimIdle and ObjectAtain are
 * separate public hooks.
 */
using UnityEngine;

public class ManHolenPmon : MonoBehaviour {
    public static ManHolenPmon instance;
    public Animation anim;
    public GameObject someObj;
    public Transform store;
    int touchNum = 0;
	// Use this for initialization
	
    void Awake()
    {
        if(instance == null)
        {
            instance = this;

        }
    }
    void Start () {
	
	}
	
    void OnMouseDown()
    {
        // The first four taps (touchNum 0 to 3) play the defeat clip. The fifth and every later
        // tap plays the out clip.
        if(touchNum<4)
        anim.CrossFade("anim.pmon.defeat");
        else   anim.CrossFade("anim.pmonout");
        touchNum++;
    }

    public void AnimIdle()
    {
        anim.CrossFade ("anim.pmon.idle");
    }
    
    public void ObjectAtain()
    {
        someObj.transform.parent = store.transform.parent;
        someObj.SetActive(true);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
