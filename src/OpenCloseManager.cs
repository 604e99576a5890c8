/*
 * Toggles a clickable door, playing sound num1 on open and num2 on close. With items assigned, the
 * first open shows them, and closing waits until they (or star, when assigned) are inactive. Once
 * it has closed, itemOff keeps the items from reappearing. Without items, each click simply
 * toggles the door. closeImage is optional throughout.
 */
using UnityEngine;

public class OpenCloseManager : MonoBehaviour {

    public GameObject openImage;
    public GameObject closeImage;
    public GameObject items;
    public GameObject star;
    bool doorOpen;
    bool itemOff;
    public int num1;
    public int num2;
	// Use this for initialization
	void Start () {
        doorOpen = false;
	}

    void OnMouseDown()
    {
        if(items!=null)
        {
           
            if(!doorOpen)
            {
                SoundManager.instance.PlaySounds(num1);
                openImage.SetActive(true);
                if(closeImage!=null)
                closeImage.SetActive(false);
                // itemOff is set by the first close, so reopening shows the door without the
                // items.
                if(!itemOff)
                    items.SetActive(true);
                doorOpen = true;
                
            }
            else if(star == null)
            {
                // With no star assigned, closing requires the items to be inactive. With a star,
                // only the star's state matters.
                if(!items.activeSelf)
                {
                    SoundManager.instance.PlaySounds(num2);
                    openImage.SetActive(false);
                    if(closeImage!=null)
                    closeImage.SetActive(true);
                    doorOpen = false;
                    itemOff = true;
                }
            }
            else if(!star.activeSelf )
            {
                
                    SoundManager.instance.PlaySounds(num2);
                    openImage.SetActive(false);
                    if(closeImage!=null)
                    closeImage.SetActive(true);
                    doorOpen = false;
                    itemOff = true;
                
            }
        }
        else
        {
            // Without items, each click alternates open and closed unconditionally.
            if(!doorOpen)
            {
                SoundManager.instance.PlaySounds(num1);
                openImage.SetActive(true);
                if(closeImage!=null)
                 closeImage.SetActive(false);
                doorOpen = true;
            }
            else
            {
                SoundManager.instance.PlaySounds(num2);
                openImage.SetActive(false);
                if(closeImage!=null)
                closeImage.SetActive(true);
                doorOpen = false;
            }
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
