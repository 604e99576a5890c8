using UnityEngine;

// The item can be used while its Collider is on.
public class ItemAct : MonoBehaviour
{
    public void ItemReady()
    {
        GetComponent<Collider>().enabled = true;
    }

    public void ItemUnready()
    {
        GetComponent<Collider>().enabled = false;
    }
}
