/*
 * Tapping this object activates collTag; OnMouseDown needs a Collider on it.
 */
using UnityEngine;

public class CollOn : MonoBehaviour
{
    public GameObject collTag;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnMouseDown()
    {
        collTag.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
