/*
 * Central monster controller that other scripts reach through GetInstance. Callers set posNum,
 * actType, move and actcontroll. While move is true, Update walks toward movepostition[posNum],
 * and on arrival it runs AfterAct, which clears actcontroll. Animation is driven by the Animator
 * integer "monanim": MonAngry sets it to 15 and fails the scene. Many public methods are hooks for
 * animation events or SendMessage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Monster1Manager : MonoBehaviour {
    private static Monster1Manager instance;
    public Animator anim;
    public GameObject anyObb;
    public Sprite newsprite;
    private SpriteRenderer spriterenderer;
    public GameObject[] movepostition;
    public bool move;
    public int posNum;
    public int aniNumber;
    public int actType;
    public bool actcontroll;
    public float moveSpeed;
    public int moveAnim;
    public bool stoneOn;
    public GameObject clashParticle;
    public GameObject clashParticle1;
    public Transform particlePos;
    public GameObject monBody;
    IEnumerator coru;
    private bool coruOn;

    /// <summary>
    /// Caches the first lookup. It searches the scene for an existing component and, if there is
    /// none, creates a new GameObject named Monster1Manager to hold one.
    /// </summary>
    public static Monster1Manager GetInstance()
    {
        
        if(instance == null)
        {
            instance = FindObjectOfType<Monster1Manager>();
            if(instance == null)
            {
                GameObject container = new GameObject("Monster1Manager");
                instance = container.AddComponent<Monster1Manager>();
            }
        }

        return instance;
    }


	// Use this for initialization
	void Start () {
        // Starts true so that the first arrival triggers AfterAct.
        actcontroll = true;
        MonsterAnimate(0);
        spriterenderer = anyObb.GetComponent<SpriteRenderer>();
    }
	
    public void ChangeObb()
    {
        spriterenderer.sprite = newsprite;
    }


    public void GetFoods()
    {
        anyObb.SetActive(true);
    }

    public void EatFoods()
    {
        anyObb.SetActive(false);

    }

    /// <summary>
    /// StopAllCoroutines cancels any coroutine running on this component, including an earlier
    /// angry timer, before the new 3.6 s one starts. coru is kept so StopCoru can cancel just that
    /// timer.
    /// </summary>
    public void MonsterEatNAngry()
    {
        StopAllCoroutines();

        coru = MonAngryLater(3.6f);
         EatFoods();
        MonsterAnimate(5);
        StartCoroutine(coru);
    }


    public void MonsterEatNAngry2()
    {
        StopAllCoroutines();

        coru = MonAngryLater(3.6f);
        
        EatFoods();
        MonsterAnimate(9);
        StartCoroutine(coru);
    }

    public void MonsterEat()
    {
        
        EatFoods();
        MonsterAnimate(9);
    }

     public void StopCoru()
     {
         StopCoroutine(coru);
     }

     /// <summary>
     /// Public so other scripts can start it; the coroutine then runs on whichever component called
     /// StartCoroutine.
     /// </summary>
     public IEnumerator MonAngryLater(float num)
     {
         yield return new WaitForSeconds(num); 
         MonAngry();
     }


    public void MonsterAnimate(int aniNum)
    {

            anim.SetInteger("monanim", aniNum);

    }


    public void NextMonsterAnimate()
    {
        anim.SetInteger("monanim", aniNumber);
    }

   /// <summary>
   /// Sets the walking animation every frame and steps at moveSpeed units per second. MoveTowards
   /// lands exactly on the target, which lets Update's equality check detect arrival.
   /// </summary>
   public void MovePosition()
    {

            anim.SetInteger("monanim", moveAnim);
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, movepostition[posNum].transform.position, moveSpeed * Time.deltaTime);
    }

   public void MonAngry()
   {
       move = false;
       anim.SetInteger("monanim", 15);
        UImanager.instance.faildeScene();
   }


   public void PlayMonSounds(int a)
   {
       SoundManager.instance.PlaySounds(a);
   }

   void MonChangeToPaint()
   {
       GameObject.Find("izel").SendMessage("MonToPaint");
       gameObject.SetActive(false);
   }


   public void MoveBackGround()
   {
       BackGround.instance.MoveLeft();
   }

    void AfterAct()
    {
        // Every listed case clears actcontroll, so AfterAct runs once per arrival until another
        // script sets it true again. An actType outside 1 to 8 changes nothing, so AfterAct runs
        // again every frame.
        switch(actType)
        { 
            case 1 : anim.SetInteger("monanim",0); actcontroll = false; break;
            case 2 : anim.SetInteger("monanim",20); UImanager.instance.ClearScene(); actcontroll = false; break;
            // SendMessage goes to the object named "menhole" and reaches any MuffinDisApear method
            // on its components, such as ManholeManager's.
            case 3 : anim.SetInteger("monanim",9);GameObject.Find("menhole").SendMessage("MuffinDisApear"); anyObb.SetActive(true); actcontroll = false; break;
            // At index 0 the monster fails and tells "Boy" it was defeated. At index 1 it plays
            // animation 2 and clears the scene.
            case 4 : if(posNum == 0) { MonAngry(); GameObject.Find("Boy").SendMessage("BoyDefeated");}
                     else if(posNum == 1){anim.SetInteger("monanim",2); UImanager.instance.ClearScene();} actcontroll = false; break;
            // With stoneOn, this retargets index 1 at speed 3.5 while actcontroll is false, so the
            // next arrival will not run AfterAct again.
            case 5 : if(!stoneOn) { MonAngry();} 
                     else if(stoneOn)
                     {
                         posNum = 1;
                         GameObject.Find("Rock").GetComponent<RollTheMon>().ButtonLeftDisp();
                         moveSpeed = 3.5f;
                         anim.SetInteger("monanim",21);
                     } actcontroll = false; break;
            case 6 : MonAngry();actcontroll = false; break;
            case 7: anim.SetInteger("monanim",9); GameObject.Find("menhole").SendMessage("MuffinDisApear"); anyObb.SetActive(true);
                  if(PmonManager.instance.holeOpen){ PmonManager.instance.PmonAct();}
                  actcontroll = false; break;
            case 8 : MonsterAnimate(5);GameObject.Find("tree1").SendMessage("MuffinDisApear");  actcontroll = false; break;
        }
    }   
    
        

    public void MonTurnTo()
    {
       gameObject.transform.localScale = new Vector3(-1f, 1f, 1f);
    }

    public void MOnTurnTo1()
    {
        gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
    }
     

    public void StartClashParticle()
    {
        clashParticle1.SetActive(true);
    }

    public void CreatParticle()
    {
        Instantiate(clashParticle, particlePos.position, gameObject.transform.rotation);
    }


    /// <summary>
    /// colliderEnabledOn disables monBody's collider, and colliderEnabledOff below enables it.
    /// </summary>
    public void colliderEnabledOn()
    {
        monBody.GetComponent<Collider>().enabled =false;
    }

   public void colliderEnabledOff()
    {
        monBody.GetComponent<Collider>().enabled = true;
    }

    public void StopInRain()
    {
        CloudManager.instance.MonStop();
    }
	// Update is called once per frame
	void Update () {

            // Arrival is tested by exact position equality, which works because MovePosition uses
            // MoveTowards.
            if (move)
            {
                if (gameObject.transform.position != movepostition[posNum].transform.position)
                {
                    MovePosition();
                }
                else if (gameObject.transform.position == movepostition[posNum].transform.position && actcontroll)
                {
                    AfterAct();
                }
            
        }       
        
	}
}
