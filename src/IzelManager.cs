using UnityEngine;

// On the object named "izel": the monster turns into a painting.
public class IzelManager : MonoBehaviour
{
    public GameObject paintMon;

    void MonToPaint()
    {
        paintMon.SetActive(true);
    }
}
