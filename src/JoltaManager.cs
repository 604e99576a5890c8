/*
 * Makes itself the static instance in Awake, holding a flag and an Animation.
 */
using UnityEngine;

public class JoltaManager : MonoBehaviour
{
    public static JoltaManager instance;
    public bool ballExist;
    public Animation lightAanim;

    private void Awake()
    {
        instance = this;
    }
}
