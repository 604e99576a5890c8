/*
 * A click fires the rocket and moves the background right 0.7 seconds later. The trigger shows the
 * bomb only for Monster-tagged colliders.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class RoketStart : MonoBehaviour
{
    public Animation anim;
    public GameObject bomb;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnMouseDown()
    {
        anim.CrossFade("anim.roketfire");
        StartCoroutine(PassScreen());

    }

    private void OnTriggerEnter(Collider coll)
    {
        if(coll.tag =="Monster")
        {
            bomb.SetActive(true);
        }
        // The sound plays for every collider that enters, not only the monster.
        SoundManager.instance.PlaySounds(15);
    }

    IEnumerator PassScreen()
    {
       
        yield return new WaitForSeconds(0.7f);
        BackGround.instance.MoveRight();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
