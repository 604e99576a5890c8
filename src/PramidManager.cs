/*
 * Lights six signs, one per method, and counts each call in pLevel. Once pLevel exceeds maxLevel,
 * the open animation plays. PlayOpenSounds adds to the same count without lighting a sign.
 */
using UnityEngine;

public class PramidManager : MonoBehaviour
{
    public GameObject[] psign;
    public int pLevel;
    public int maxLevel;
    public Animation anim;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void LightSign1()
    {
        psign[0].SetActive(true);
        SoundManager.instance.PlaySounds(13);

        pLevel++;

        // The test is strictly greater than. With maxLevel at 5, the sixth counted call opens the
        // pyramid, and every later call replays the crossfade.
        if(pLevel> maxLevel)
        {
            anim.CrossFade("anim.pramidopen");
        }
    }
    public void LightSign2()
    {
        psign[1].SetActive(true);
        SoundManager.instance.PlaySounds(13);

        pLevel++;
        if (pLevel > maxLevel)
        {
            anim.CrossFade("anim.pramidopen");
        }

    }
    public void LightSign3()
    {
        psign[2].SetActive(true);
        SoundManager.instance.PlaySounds(13);

        pLevel++;
        if (pLevel > maxLevel)
        {
            anim.CrossFade("anim.pramidopen");
        }
    }
    public void LightSign4()
    {
        psign[3].SetActive(true);
        SoundManager.instance.PlaySounds(13);

        pLevel++;
        if (pLevel > maxLevel)
        {
            anim.CrossFade("anim.pramidopen");
        }
    }
    public void LightSign5()
    {
        psign[4].SetActive(true);
        SoundManager.instance.PlaySounds(13);

        pLevel++;
        if (pLevel > maxLevel)
        {
            anim.CrossFade("anim.pramidopen");
        }
    }
    public void LightSign6()
    {
        psign[5].SetActive(true);
        SoundManager.instance.PlaySounds(13);

        pLevel++;
        if (pLevel > maxLevel)
        {
            anim.CrossFade("anim.pramidopen");
        }

    }

    public void PlayOpenSounds()
    {
        SoundManager.instance.PlaySounds(14);
        // This adds to the same count as the signs, so it can bring the opening one step sooner.
        pLevel++;
        if (pLevel > maxLevel)
        {
            anim.CrossFade("anim.pramidopen");
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
