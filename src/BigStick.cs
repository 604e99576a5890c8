/*
 * A tap on the big stick plays its clip and sends a rock-rolling message to the object named
 * rockact; when type is false it also hides leftButton and, 1.6 seconds later, scrolls the
 * background left and refreshes its arrow buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BigStick : MonoBehaviour
{
    public Animation anim;
    public GameObject leftButton;
    public bool type;
    bool actOn;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnMouseDown()
    {
        // actOn latches after the first tap, so later taps do nothing.
        if (!actOn)
        {
            anim.CrossFade("anim.bicstick");
            actOn = true;
            if(!type)
            {
                GameObject.Find("rockact").SendMessage("RollTheRock");
                StartCoroutine(MoveBackGround());
                leftButton.SetActive(false);
            }
            else
            {
                GameObject.Find("rockact").SendMessage("RollTheRock2");
            }
        }
    }

    IEnumerator MoveBackGround()
    {
        yield return new WaitForSeconds(1.6f);
        BackGround.instance.MoveLeft();

        BackGround.instance.ButtonActive();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
