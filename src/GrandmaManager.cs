using UnityEngine;

// On the object named "Grandma": she reacts when the boy points.
public class GrandmaManager : MonoBehaviour
{
    public Animation anim;

    void IndicateTrue()
    {
        anim.CrossFade("grandma.indicate");
    }
}
