/*
 * Grows a pot in two steps. CreatLeaf shows the leaf and unreadies the ItemAct on the object named
 * actObject; CreatFlower then swaps the leaf for a flower and a butterfly.
 */
using UnityEngine;

public class Pot : MonoBehaviour
{
    public GameObject leaf;
    public GameObject flower;
    public GameObject butterFly;
    public string actObject;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void CreatLeaf()
    {
        leaf.SetActive(true);
        SoundManager.instance.PlaySounds(14);
        // This is skipped when no active object has that name, since GameObject.Find then returns
        // null.
        if (GameObject.Find(actObject) != null)
        {
            GameObject.Find(actObject).GetComponent<ItemAct>().ItemUnready();

        }

    }
    public void CreatFlower()
    {
        
        leaf.SetActive(false);
        flower.SetActive(true); 
        butterFly.SetActive(true);
        SoundManager.instance.PlaySounds(14);
        



    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
