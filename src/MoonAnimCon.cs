using UnityEngine;

public class MoonAnimCon : MonoBehaviour {
    Animator anim;
    public GameObject atackmoon;
    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
	}
	
    void OnTriggerEnter(Collider col)
    {

        if(col.tag == "Sun")
        {
            anim.SetInteger("moonaim",1);
        }

        if(col.tag == "Monster")
        {
            atackmoon.SetActive(true);
            gameObject.SetActive(false);
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
