/*
 * Makes itself the static instance in Awake and holds item Transforms.
 */
using UnityEngine;

public class ItemController : MonoBehaviour
{
    public static ItemController instance;
    public Transform[] itemPos;
    public int a;

    private void Awake()
    {
        instance = this;
    }
}
