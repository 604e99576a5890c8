/*
 * Scrolls the background between preset positions: MoveRight and MoveLeft step backNum and set
 * move, Update then glides the transform toward movePosition[backNum] at speed units per second,
 * and ButtonActive shows or hides the arrow buttons for the current index. The singleton instance
 * lets other scripts trigger a scroll and then refresh the buttons.
 */
using UnityEngine;

public class BackGround : MonoBehaviour
{
    public static BackGround instance;
    public Vector3[] movePosition;
    public int backNum;
    public float speed;
    public bool move;
    public GameObject buttonRight;
    public GameObject buttonLeft;
    public GameObject buttonforest;
    public GameObject buttonTown;
    public bool firstBack;
    public int maxBack1;
    public int minBack1;
    public int maxBack2;
    public int minBack2;

    // Start is called before the first frame update
    private void Awake()
    {
        // Assigned on every Awake, so if several instances exist the last one to wake is the
        // instance.
        instance = this;
    }
    void Start()
    {
        move = false;

        ButtonActive();
    }

    void MovePosition(int positionNum)
    {
        // The target is always movePosition[backNum], so backNum must stay a valid index of
        // movePosition or this throws.
        positionNum = backNum;
        Vector3 pos = transform.position;
        transform.position = Vector3.MoveTowards(pos, movePosition[positionNum], speed * Time.deltaTime);
        if(pos == movePosition[positionNum])
        {
            move = false;
        }
    }

    public void ButtonActive()
    {

        // Index 10 and above hides both arrows; below it, firstBack picks which min/max pair
        // applies. Example with minBack1 1 and maxBack1 3: backNum 0 shows only right, 2 shows
        // both, 4 shows only left.
        if(backNum < 10)
        {
            if(firstBack)
            {
                if (backNum > maxBack1)
                {
                    buttonRight.SetActive(false);
                }
                if (backNum <= maxBack1)
                {
                    buttonRight.SetActive(true);
                }
                if (backNum < minBack1)
                {
                    buttonLeft.SetActive(false);
                }
                if (backNum >= minBack1)
                {
                    buttonLeft.SetActive(true);
                }
            }
            else
            {
                if (backNum > maxBack2)
                {
                    buttonRight.SetActive(false);
                }
                if (backNum <= maxBack2)
                {
                    buttonRight.SetActive(true);
                }
                if (backNum < minBack2)
                {
                    buttonLeft.SetActive(false);
                }
                if (backNum >= minBack2)
                {
                    buttonLeft.SetActive(true);
                }
            }
        }
        else
        {
            buttonRight.SetActive(false);
            buttonLeft.SetActive(false);
        }
    }

    public void MoveRight()
    {
        // Only the left arrow is forced on here; callers run ButtonActive afterwards to settle the
        // right one, and backNum is not clamped.
        backNum = backNum + 1;
        move = true;
        buttonLeft.SetActive(true);
       
    }

    public void MoveLeft()
    {
        backNum = backNum - 1;
        move = true;
        buttonRight.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        if(move)
        {
            MovePosition(backNum);
        }
    }
}
