/*
 * A box that only OpenTheBox opens, with a sound, showing the item. Clicks can only close it, and
 * only after the item or the star has been hidden.
 */
using UnityEngine;

public class OpenBox : MonoBehaviour {
    public GameObject openBox;
    public GameObject closeBox;
    public GameObject star;
    public GameObject item;
    public int sndNum;
    bool open;
	// Use this for initialization
	void Start () {
        open = false;
	}

    public void OpenTheBox()
    {
        SoundManager.instance.PlaySounds(sndNum);
        openBox.SetActive(true);
        closeBox.SetActive(false);
        item.SetActive(true);

        open = true;
    }

    void OnMouseDown()
    {
        if(open)
        {
            // While open, a click closes the box if the item is inactive or, failing that, if the
            // star is inactive. Otherwise the click is ignored.
            if(!item.activeSelf)
            {
                SoundManager.instance.PlaySounds(sndNum);
                openBox.SetActive(false);
                closeBox.SetActive(true);
                open = false;
            }
            else if(!star.activeSelf)
            {
                SoundManager.instance.PlaySounds(sndNum);
                openBox.SetActive(false);
                closeBox.SetActive(true);
                open = false;
            }
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
