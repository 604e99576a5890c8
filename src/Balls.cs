/*
 * Tapping a ball clears JoltaManager's ballExist flag and switches its light animation to the none
 * clip; if monOn is set, the mon object appears and the ball hides itself, otherwise the ball
 * stays.
 */
using UnityEngine;

public class Balls : MonoBehaviour
{
    public bool monOn;
    public GameObject mon;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnMouseDown()
    {
        JoltaManager.instance.ballExist = false;
        JoltaManager.instance.lightAanim.CrossFade("anim.jolla.none");
        if(monOn)
        {
            mon.SetActive(true);
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
