/*
 * Shows the left and right joint objects, switches the right joint's Collider off and on, and
 * moves the right joint under store's parent; Awake makes this the static instance.
 */
using UnityEngine;

public class TreeHouseManager : MonoBehaviour
{
    public static TreeHouseManager instance;
    public GameObject ljointObj;
    public GameObject rjointObj;
    public Transform store;
    public int objIn;

    private void Awake()
    {
        instance = this;
    }

    public void InLeftJoint()
    {
        ljointObj.SetActive(true);
    }

    public void InRightJoint()
    {
        rjointObj.SetActive(true);
    }

    public void RtouchFalse()
    {
        rjointObj.GetComponent<Collider>().enabled = false;
    }

    public void RtouchActive()
    {
        rjointObj.GetComponent<Collider>().enabled = true;
    }

    public void UnparentObj()
    {
        // The new parent is store's parent, which is null only when store itself has none.
        rjointObj.transform.parent = store.parent;
    }
}
