/*
 * Brings the devil on stage: DevilStartMove plays sound 20, swaps devilInPost for devil and plays
 * the appear clip, DevilGoToMon sets move, and Update walks devil to pos1 at speed units per
 * second before switching to idle.
 */
using UnityEngine;

public class DevilManager : MonoBehaviour
{
    public GameObject pos1;
    public GameObject devil;
    public GameObject devilInPost;
    public float speed;
    public bool move;
    public Animation anim;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void DevilMove()
    {
        // The arrival test comes before the step, so idle starts on the frame after devil reaches
        // pos1.
        if(devil.transform.position != pos1.transform.position)
        {
            devil.transform.position = Vector3.MoveTowards(devil.transform.position,
                pos1.transform.position, speed * Time.deltaTime);

            anim.CrossFade("anim.devil.walk");
        }
        else
        {
            move = false;
            anim.CrossFade("anim.devil.idle");
        }
       
    }

    public void DevilStartMove()
    {
        SoundManager.instance.PlaySounds(20);
        devilInPost.SetActive(false);
        devil.SetActive(true);
        anim.CrossFade("anim.devil.apear");
    }

    public void DevilGoToMon()
    {
        move = true;
    }

    public void GiveKnife()
    {
        anim.CrossFade("anim.devil.give");
    }
    // Update is called once per frame
    void Update()
    {
        if(move)
        {
            DevilMove();
        }
    }
}
