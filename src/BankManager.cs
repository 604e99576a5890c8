/*
 * Keypad safe: InputNumber writes up to four digits into the sNum labels, tapping this object
 * opens the keypad page and the blocker, and OpenTheDoor opens the door, hides the page and shows
 * the paper only when all four correct flags are true.
 */
using UnityEngine;
using UnityEngine.UI;

public class BankManager : MonoBehaviour
{
    public static BankManager instance;
    public Text[] sNum;
    public int numst;
    public GameObject secretPage;
    public GameObject openDoor;
    public GameObject paper;
    public GameObject block;
    public GameObject openBtn;
    public bool[] correct;

    // Start is called before the first frame update
    private void Awake()
    {
       // Keeps the first instance; later ones leave the static untouched.
       if(instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {
        
    }

    public void InputNumber(int num)
    {
        if(numst < 4)
        {
            sNum[numst].text = num.ToString("0");

            // Shows the open button on the fourth digit: with numst 3, the digit goes into
            // sNum[3], the button appears and numst becomes 4, after which further input is
            // ignored.
            if (numst > 2)
            {
                openBtn.SetActive(true);

            }
            numst++;
      
        }
       
    }

    void OnMouseDown()
    {
            secretPage.SetActive(true);
            block.SetActive(true);
    }

    public void OpenTheDoor()
    {
        if(correct[0] == true && correct[1] == true && correct[2] == true && correct[3] == true)
        {
            openDoor.SetActive(true);
            secretPage.SetActive(false);
            paper.SetActive(true);
            block.SetActive(false);
        }
        else
        {
            Debug.Log("Can not Open!!");
        }

       

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
