/*
 * Controls the chicken-and-plant scene and registers the first instance statically for other
 * scripts. Each MonEat call counts a meal, and the third meal makes the chicken clickable. A click
 * sets move, so Update slides this object toward chickenPos each frame. Later hooks start the
 * monster walking, start PlantMon 3.2 s after that, and choose tickle or defeat from monTickle.
 */
using UnityEngine;
using System.Collections;

public class MonVsPlant : MonoBehaviour {
    public static MonVsPlant instance;
    public GameObject chicken1;
    public bool chickenMove;
    public GameObject chickenPos;
    bool move;
    public GameObject feather;
    public GameObject tickles;
    public Animation anim;
    int eatNum;
    int touchNum=0;
    public bool monMove;
    public bool monStay;
    public bool monTickle;
    // Use this for initialization
    void Awake()
    {
        if(instance == null)
        {
            instance = this;

        }
    }

  void Start () {
	
	}
	
    void OnMouseDown()
    {
        
        // Only one jump is allowed per unlock: chickenMove is cleared here and set again only by
        // the third meal in MonEat.
        if(chickenMove)
     {
            move = true;
            anim.CrossFade("anim.chickenJump");
            chicken1.SetActive(false);
            chickenMove = false;
    }
     
    }

    public void MonEat()
    {
        // eatNum 0 and 1 only play the eat animation. At 2 the chicken clip also plays, the
        // feather appears and clicks are enabled. At 3 and above, MonAngry fails the scene.
        if(eatNum <2)
        Monster1Manager.GetInstance().MonsterAnimate(5);
        else if(eatNum == 2)
          {
            Monster1Manager.GetInstance().MonsterAnimate(5);
            anim.CrossFade("anim.chicken");
            SoundManager.instance.PlaySounds(11);
            feather.SetActive(true);
            chicken1.SetActive(false);
            chickenMove = true;
          
          } else { Monster1Manager.GetInstance().MonAngry();}

        eatNum ++ ;
    }


    IEnumerator ChickenAngry()
    {
        yield return new WaitForSeconds(1.5f);
        anim.CrossFade("anim.chickenJump");
        feather.SetActive(true);
    }


    public void ChickenMove()
    {
        // Moves at 6 units per second. The equality test eventually passes because MoveTowards
        // returns the exact target once it is within one step.
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, chickenPos.transform.position, 6f * Time.deltaTime);
        if(gameObject.transform.position == chickenPos.transform.position)
        {
            move = false;
        } 
    }


    public void ChickenSound(int num)
    {
        SoundManager.instance.PlaySounds(num);
    }

    public void MonMoveToPlant()
    {
        Monster1Manager.GetInstance().move = true;
        StartCoroutine(WaitPmonMove());
    
        
    }

    IEnumerator WaitPmonMove()
    {
        yield return new WaitForSeconds(3.2f);
        PlantMon.instance.move = true;
    }

    public void MonSurprise()
    {
        Monster1Manager.GetInstance().MonsterAnimate(12);
    }

    public void MonsterToTickles()
    {
        // With monTickle set, this shows tickles and sets monStay. Otherwise it stops PlantMon,
        // defeats it and fails the scene through MonAngry.
        if(monTickle)
        {
            tickles.SetActive(true);
            monStay = true;
        }
        else
        {
            PlantMon.instance.move = false;
            PlantMon.instance.PlantMonDefeated();      
            Monster1Manager.GetInstance().MonAngry();
        }
    }
	// Update is called once per frame
	void Update () {
        if(move)
        ChickenMove(); 
           
	}
}
