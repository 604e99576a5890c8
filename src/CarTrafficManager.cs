/*
 * Shared state for the traffic scene: CarLight sets the three light flags, the sign methods set
 * buffOn or manybuffOn and show one sign, and drive and manydrive are the flags cars and buffaloes
 * poll each frame to move.
 */
using UnityEngine;

public class CarTrafficManager : MonoBehaviour
{
    public static CarTrafficManager instance;
    public bool light1;
    public bool light2;
    public bool light3;
    public GameObject[] signs;
    int signNum;
   
    public GameObject[] ghost;
    public GameObject add20;

    public bool buffOn;
    public bool manybuffOn;
    public bool drive;
    public bool manydrive;
    public GameObject buffMan;
    public Animation anim;

    // Start is called before the first frame update
    private void Awake()
    {
        // Keeps the first instance.
        if(instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {
        
    }

    public void SignApear(int a)
    {
        // After the loop only signs[a] is active (plus signs[b] in the two-argument form); an
        // index outside the array throws.
        for(int i = 0; i < signs.Length; i++)
        {
            signs[i].SetActive(false);

            signs[a].SetActive(true);
        }
    }

    public void SignApear(int a , int b)
    {
        for (int i = 0; i < signs.Length; i++)
        {
            signs[i].SetActive(false);

            signs[a].SetActive(true);

            signs[b].SetActive(true);
        }

    }
   

    public void BuffOnTrue()
    {
        buffOn = true;
        SignApear(2);
        // Covers the order where all lights were set before this sign was chosen.
        if(light1 && light2 && light3)
        {
			SoundManager.instance.PlaySounds(2);
			buffMan.SetActive(true);
		}
	}

    public void DaramOnTrue()
    {
        buffOn = true;
        SignApear(3);
        ghost[1].SetActive(true);
        Monster1Manager.GetInstance().move = false;
        // The delayed anger coroutine runs on this component, so deactivating its object cancels
        // the anger.
        StartCoroutine(Monster1Manager.GetInstance().MonAngryLater(1.5f));
	}

    public void DangerOnTrue()
    {
        // Danger and stop signs clear buffOn, so a completed carType 1 light set will not show the
        // driver.
        buffOn = false;
        SignApear(1);
    }

    public void StopOnTrue()
    {
        buffOn = false;
        SignApear(0);
    }

    public void DogOnTrue()
    {
        buffOn = true;
        SignApear(4);
        ghost[0].SetActive(true);
        Monster1Manager.GetInstance().move = false;
        StartCoroutine(Monster1Manager.GetInstance().MonAngryLater(1.5f));
    }

    public void ManyBuffOnTrue()
    {
        manybuffOn = true;
        add20.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
