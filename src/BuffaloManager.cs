/*
 * A buffalo that walks toward moveposition while CarTrafficManager's drive flag is on, or its
 * manydrive flag for buffaloes marked manyBuff. When it touches a Monster-tagged collider it
 * either rams the monster, calling ClearScene with clip 2 or 3 and matching sounds, or, when
 * bufftype is set, stops traffic and makes the monster turn and get angry. Its BoxCollider is
 * turned off after either outcome, so the contact runs once.
 */
using UnityEngine;

public class BuffaloManager : MonoBehaviour
{
    public Transform moveposition;
    public float moveSpeed;
    public bool bufftype;
    public bool sndtype;
    public bool manyBuff;
    public Animation anim;
    public GameObject clashPatricle;
    public Transform pos;
    public GameObject mon;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    void StartMove()
    {
        // Single buffalo: moves only on drive, at moveSpeed units per second.
        if(!manyBuff)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,
            moveposition.position, moveSpeed * Time.deltaTime);
        }
        
    }

    void StartManyBuffMove()
    {
        // Herd buffalo: moves only on manydrive, so that flag starts the herd without the single
        // buffalo.
        if(manyBuff)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,
            moveposition.position, moveSpeed * Time.deltaTime);
        }
       
    }

    void OnTriggerEnter(Collider coll)
    {
        if(coll.tag == "Monster")
        {
            if(!bufftype)
            {
                Monster1Manager.GetInstance().move = false;
                Instantiate(clashPatricle, pos.position, gameObject.transform.rotation);
                if (!manyBuff)
                {
                    Monster1Manager.GetInstance().MonsterAnimate(2);
                }
                else
                {
                    Monster1Manager.GetInstance().MonsterAnimate(3);
                }
               

                if(!sndtype)
                {
                    SoundManager.instance.PlaySounds(11);
                }
                else
                {
                    SoundManager.instance.PlaySounds(16);
                    SoundManager.instance.PlaySounds(10);
                    
                }

                UImanager.instance.ClearScene();
                gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                Monster1Manager.GetInstance().move = false;
                // Clearing the shared drive flag halts every component that steps on it, this
                // buffalo included; manydrive is left on.
                CarTrafficManager.instance.drive = false;
                anim.CrossFade("anim.buffstop");
                Monster1Manager.GetInstance().MonTurnTo();
                Monster1Manager.GetInstance().MonAngry();
                gameObject.GetComponent<BoxCollider>().enabled = false;
            }
          
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(CarTrafficManager.instance.drive)
        {
            StartMove();
        }

        if(CarTrafficManager.instance.manydrive)
        {
            StartManyBuffMove();
        }
    }
}
