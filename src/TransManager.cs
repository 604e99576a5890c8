/*
 * Makes itself the static instance in Awake and holds a single flag.
 */
using UnityEngine;

public class TransManager : MonoBehaviour
{
    public static TransManager instance;
    public bool readyToBoy;

    private void Awake()
    {
        instance = this;
    }
}
