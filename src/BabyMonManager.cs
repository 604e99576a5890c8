/*
 * On start the baby monster calls the failed-scene hook and spawns its particle at its own
 * position, then after a 0.2 second delay Update walks it toward moveposition at moveSpeed units
 * per second. Movement is gated by move, which WaitMove sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BabyMonManager : MonoBehaviour
{
    public Animation anim;
    public float moveSpeed;
    public GameObject moveposition;
    public bool move;
    public GameObject monParticle;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(WaitMove());

        BabyMonApear();
    }

    IEnumerator WaitMove()
    {
        yield return new WaitForSeconds(0.2f);
        move = true;
    }

    public void BabyMonApear()
    {
        UImanager.instance.faildeScene();
        Instantiate(monParticle, gameObject.transform.position, gameObject.transform.rotation);
    }

    public void MoveToGoal()
    {
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,
                            moveposition.transform.position, moveSpeed * Time.deltaTime);
        // MoveTowards returns the goal exactly once it is within one step, so this equality holds
        // on arrival; move stays true, so from then on the idle crossfade repeats every frame.
        if(gameObject.transform.position == moveposition.transform.position)
        {
            anim.CrossFade("babymon.idle");
        }

    }

    public void BabyIdle()
    {
        anim.CrossFade("babymon.idle");
    }

    // Update is called once per frame
    void Update()
    {

        if(move)
        {
            MoveToGoal();
        }

        
    }
}
