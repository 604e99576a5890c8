/*
 * Moves the car toward goal at moveSpeed units per second while CarTrafficManager's drive is on;
 * hitting a Monster-tagged collider stops the monster, plays clip 2 and sound 11, spawns the clash
 * particle at pos and calls ClearScene.
 */
using UnityEngine;

public class CarManager : MonoBehaviour
{
    public GameObject goal;
    public float moveSpeed;
    public Transform pos;
    public GameObject clashParticle;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void MovePosition()
    {
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,
            goal.transform.position, moveSpeed * Time.deltaTime);
    }

    void OnTriggerEnter(Collider coll)
    {
        // No collider is turned off here, so each new entry by a Monster-tagged collider repeats
        // the crash.
        if(coll.tag == "Monster")
        {
            Monster1Manager.GetInstance().move = false;
            Monster1Manager.GetInstance().MonsterAnimate(2);
            SoundManager.instance.PlaySounds(11);
            Instantiate(clashParticle, pos.position, gameObject.transform.rotation);
            UImanager.instance.ClearScene();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(CarTrafficManager.instance.drive)
        {
            MovePosition();
        }
    }
}
