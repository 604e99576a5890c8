/*
 * Drives a plant creature that walks toward pmoveposition while move is set, then settles the
 * scene. On arrival, type 0 ends in a clear when both headsetOn and grassOn are set and in a
 * failure otherwise, while type 1 only plays an attack. The other public methods switch
 * animations, sounds and the bomb and explosion objects, and change the monster's state through
 * Monster1Manager, MonVsPlant and UImanager. A static instance points at the last copy to wake.
 */
using UnityEngine;

public class PlantMon : MonoBehaviour
{
    public static PlantMon instance;
    //monstercontroller에서 설치되고 분기함
    public int type;
    public bool grassOn;
    public bool headsetOn;
    public GameObject mon;
    public GameObject eatPos;

    public Animation anim;
    public float movespeed;
    //몬스터 풀지점보다 살짝 앞
    public GameObject pmoveposition;
    public GameObject bomb;
    public GameObject explosion;
    public Animation rockAnim;
    public bool move;
    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void ExplosionBombs()
    {
        bomb.SetActive(false);
        explosion.SetActive(true);
        UImanager.instance.PlayCameraanim();
        SoundManager.instance.PlaySounds(13);
        rockAnim.CrossFade("anim.rockfalldown");
    }

    public void BombApear()
    {
        bomb.SetActive(true);
    }
    public void MonSound(int a)
    {
        SoundManager.instance.PlaySounds(a);
    }
    public void PlantMonMove()
    {
        anim.CrossFade("anim.pmon.walk");
        // MoveTowards returns the target exactly once it is within one frame's step, so the
        // equality check below does become true. The step is movespeed units per second.
        transform.position = Vector3.MoveTowards(transform.position, pmoveposition.transform.position,  movespeed * Time.deltaTime);
        if(transform.position == pmoveposition.transform.position)
        {
            // Clearing move stops Update from calling this again, so the outcome below runs once
            // per walk.
            move = false;
            if(type == 0)
            {
                if(headsetOn && grassOn)
                {
                    Monster1Manager.GetInstance().move = false;
                    anim.CrossFade("anim.pmon.eat2");
                    UImanager.instance.ClearScene();
                }
                else
                {
                    Monster1Manager.GetInstance().move = false;
                    Monster1Manager.GetInstance().MonsterAnimate(6);
                    anim.CrossFade("anim.pmon.eat1");
                    UImanager.instance.faildeScene();
                    
                }
            }
            else if(type ==1)
            {
                anim.CrossFade("anim.pmonAttack");
            }
            
        }

    }

    public void PlantMonDefeated()
    {
        anim.CrossFade("anim.pmondepeated");
    }

    public void ReadyToTickles()
    {
        MonVsPlant.instance.monTickle = true;
    }
    public void EatMonster()
    {
        // Reparents the monster to the eat position's parent so it follows that parent's motion.
        // Unity keeps its world position when the parent changes.
        mon.transform.parent = eatPos.transform.parent;
        Monster1Manager.GetInstance().move = false;

    }

    public void MonnPmonActing()
    {
        // The outcome depends on MonVsPlant.monStay. If the monster stays, the plant eats it and
        // the scene clears; otherwise the plant is defeated and the monster turns angry after 2.8
        // seconds.
        if(MonVsPlant.instance.monStay)
        {
            Monster1Manager.GetInstance().MonsterAnimate(16);
            anim.CrossFade("anim.pmon.eat2");
            UImanager.instance.ClearScene();
        }
        else
        {
            Monster1Manager.GetInstance().MonsterAnimate(14);
            anim.CrossFade("anim.pmondepeated");
            StartCoroutine(Monster1Manager.GetInstance().MonAngryLater(2.8f));
        }
        
    }

    public void MonsterAnimation(int num)
    {
        Monster1Manager.GetInstance().MonsterAnimate(num);
    }
    // Update is called once per frame
    void Update()
    {
        if(move)
        {
            PlantMonMove();
        }
    }
}
