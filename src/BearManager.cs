/*
 * Caches its own Animation in Start and exposes BearToWizard to crossfade to the bear's wizard
 * clip; a call before Start finds anim still null.
 */
using UnityEngine;

public class BearManager : MonoBehaviour
{
    Animation anim;
    public Animation wizardAnim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animation>();
    }

    public void BearToWizard()
    {
        anim.CrossFade("bear.towizard");
    }

    
    // Update is called once per frame
    void Update()
    {
       

    }
}
