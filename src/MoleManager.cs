/*
 * Hands out gifts one at a time. giftNum indexes obj2: DispearObj2 shows the current gift, and
 * UnParentObj moves it under store's parent and then advances to the next one.
 */
using UnityEngine;

public class MoleManager : MonoBehaviour {
    public GameObject obj1;
    public GameObject[] obj2;
    private int giftNum;
    public Animation anim;
    public Transform store;
    // Use this for initialization
    void Start () {
	
	}


    public void DispearObj1()
    {
        obj1.SetActive(false);
    }

    public void DispearObj2()
    {
        obj2[giftNum].SetActive(true);
    }

    public void MoleGiveGift()
    {
        anim.CrossFade("anim.mole_give");
    }

    /// <summary>
    /// Call this after DispearObj2 for the same gift, because this is the only step that increments
    /// giftNum.
    /// </summary>
    public void UnParentObj()
    {
        obj2[giftNum].transform.parent = store.parent;
        giftNum++;
    }
    // Update is called once per frame
    void Update () {
	
	}



}
