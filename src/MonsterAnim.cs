using UnityEngine;

public class MonsterAnim : MonoBehaviour {

    public Animator anim;
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
        MonsterAct(0);
    }
	
    public void MonsterAct(int a)
    {
        anim.SetInteger("monanim",a);
    }

    public void MonsterDefeated()
    {
        anim.SetInteger("monanim",8);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
