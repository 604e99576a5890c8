/*
 * Lets the mouse drag this object. On press it stores the screen offset between the cursor and the
 * object. During the drag, it converts the cursor minus that offset back to world space at the
 * depth recorded on press.
 */
using UnityEngine;

public class MoveObject : MonoBehaviour {
    private Vector3 dist;
    private float posX;
    private float posY;
    public Transform pos1;
	// Use this for initialization
	void Start () {
        // Takes the ItemController slot selected by its current index a.
        pos1 = ItemController.instance.itemPos[ItemController.instance.a];
	}
	
    void OnMouseDown()
    {
        dist = Camera.main.WorldToScreenPoint(transform.position);
		posX = Input.mousePosition.x - dist.x;
		posY = Input.mousePosition.y - dist.y;
         
    }

    void OnMouseDrag()
    {
        Vector3 curPos3D = new Vector3(Input.mousePosition.x - posX, Input.mousePosition.y - posY, dist.z);
         transform.position = Camera.main.ScreenToWorldPoint(curPos3D);
    }
}
