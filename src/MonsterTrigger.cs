using UnityEngine;

public class MonsterTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
    void OnTriggerEnter(Collider coll)
    {
        if(coll.tag == "Hamster")
        {
            Monster1Manager.GetInstance().MonsterAnimate(9);
            UImanager.instance.ClearScene();
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
