/*
 * Empty component with no fields and empty Start and Update methods.
 */
using UnityEngine;

public class BuffaloTrafficManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
