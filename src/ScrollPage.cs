/*
 * Slides this object between preset positions one page at a time. The two public methods change
 * the page index and show or hide the arrow buttons, and once either runs, Update eases the object
 * toward that page's position every frame.
 */
using UnityEngine;

public class ScrollPage : MonoBehaviour {

    public float speed;
    /// <summary>
    /// Set by either page method and never cleared, so movement continues every frame after the
    /// first page change.
    /// </summary>
    bool move;

    public int totalViewNumber;
    public int viewNumber;

    public Vector3[] movePosition;

    public GameObject buttonRight;
    public GameObject buttonLeft;
	// Use this for initialization
	void Start () {
        move = false;
	}

    void MovePosition()
    {
        if (viewNumber < totalViewNumber)
        {
            // Moves at most speed times frame time, e.g. 10 × 0.02 = 0.2 units, stopping exactly
            // on the target.
            transform.position = Vector3.MoveTowards(transform.position, movePosition[viewNumber], speed * Time.deltaTime);

        }
    }

    public void MoveHighPosition()
    {
        if(viewNumber < totalViewNumber)
        {
            move = true;
            viewNumber++;
            // Hides the right button on the last page, e.g. index 2 of 3.
            if(viewNumber + 1 == totalViewNumber)
            {
                buttonRight.SetActive(false);
                buttonLeft.SetActive(true);
            }
            else
            {
                buttonRight.SetActive(true);
                buttonLeft.SetActive(true);
            }
        }
    }

    public void MoveLowPosition()
    {
        if (viewNumber > 0)
        {
            move = true;
            viewNumber--;
            if (viewNumber == 0)
            {
                buttonRight.SetActive(true);
                buttonLeft.SetActive(false);
            }
            else
            {
                buttonRight.SetActive(true);
                buttonLeft.SetActive(true);
            }
        }
    }

	// Update is called once per frame
	void Update () {
	    if(move)
        {
            MovePosition();
        }
	}
}
