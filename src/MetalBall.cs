/*
 * A click asks TreeHouseManager to attach the left joint (type 0) or the right joint (type 1); any
 * other type value does nothing.
 */
using UnityEngine;

public class MetalBall : MonoBehaviour {
    public int type;
    public bool newType;
    // Use this for initialization
    void Start () {
	
	}
	
    void OnMouseDown()
    {
        if(type == 0)
        {
          // Without newType, the call is skipped while that side's joint object is already active,
          // so repeated clicks do not re-run it. With newType, every click calls it.
          if(!newType)
            {  
              if(!TreeHouseManager.instance.ljointObj.activeSelf)
                TreeHouseManager.instance.InLeftJoint();
            }
            else
            {
                TreeHouseManager.instance.InLeftJoint();
            }
        }
        else if(type == 1)
        {
            if(!newType)
            {
                if(!TreeHouseManager.instance.rjointObj.activeSelf)
                    TreeHouseManager.instance.InRightJoint();
            }
            else
            {
                TreeHouseManager.instance.InRightJoint();
            }
        }

    }
	// Update is called once per frame
	void Update () {
	
	}
}
