/*
 * Flies the butterfly toward flyEndPosition at 1.6 units per second; on reaching it the target
 * becomes flyToOut, so it continues on and then stays there.
 */
using UnityEngine;

public class ButterFly : MonoBehaviour
{
    public GameObject flyEndPosition;
    public GameObject flyToOut;
    bool flyOn;
    public GameObject btn;

    // Start is called before the first frame update
    void Start()
    {
        flyOn = true;
        btn.SetActive(false);
    }

    void FlytoThePosition()
    {
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,
         flyEndPosition.transform.position, 1.6f * Time.deltaTime);
    }
    // Update is called once per frame
    void Update()
    {
       if(flyOn)
        {
            FlytoThePosition();
            // MoveTowards lands exactly on the target, which lets this equality test detect
            // arrival.
            if(gameObject.transform.position == flyEndPosition.transform.position)
            {
                flyEndPosition = flyToOut;
            }
        }
    }
}
