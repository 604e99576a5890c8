/*
 * Toggles a door between open and closed views on each click and ties that state to an item.
 * Opening readies the ItemAct on the object named actObject, and closing unreadies it. ItemChange
 * swaps in items2 as the item to show and marks it owned, so a later opening can display it. A
 * static instance points at the last copy to wake.
 */
using UnityEngine;

public class OpennClose : MonoBehaviour
{
    public static OpennClose instance;
    public GameObject o_doorOpen;
    public GameObject o_doorClose;

    //낚싯대를 쓰는지 확인하는 오브젝트
    public GameObject itemOn;
    public GameObject itmeOff;

    public GameObject items;
    public GameObject items2;

    public string actObject;
    
    //문열림 상태 확인
    public bool doorOpen;

    //아이템 소유여부 교체 사용여부
    public bool itemIxist;
    public bool itemUsed;

    //애니메이션 끝나고 소리 출력
    public int sndNum1;
    public int sndNum2;
    
    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        doorOpen = false;
    }
    
    //문이 열리고 닫김
    private void OnMouseDown()
    {

        if(!doorOpen)
        {
            if(GameObject.Find(actObject) != null)
            {
                GameObject.Find(actObject).GetComponent<ItemAct>().ItemReady();

            }
            SoundManager.instance.PlaySounds(sndNum2);
            o_doorOpen.SetActive(true);
            // The closed view is optional, so a null o_doorClose is skipped here and again when
            // closing.
            if (o_doorClose != null)
            {
                o_doorClose.SetActive(false);
            }
            doorOpen = true;
            // The item shows only after ItemChange has set itemIxist and this door is flagged
            // itemUsed.
            if (itemIxist && itemUsed)
            {
                items.SetActive(true);
            }
        }
        else if(doorOpen && !items.activeSelf)
        {
            // Closing is refused while items is visible, so a shown item keeps the door open.
            // Closing also clears itemIxist, so the next opening shows no item until ItemChange
            // runs again.
            if(itemUsed)
            {
                items.SetActive(false);
            }
            if (GameObject.Find(actObject) != null)
            {
                GameObject.Find(actObject).GetComponent<ItemAct>().ItemUnready();
            }
            SoundManager.instance.PlaySounds(sndNum2);
            itemIxist = false;
            o_doorOpen.SetActive(false);
            if (o_doorClose != null)
            {
                o_doorClose.SetActive(true);
            }
            doorOpen = false;
        }


    }
    //아이템 교체 애니메이션에 사용
    //모자와 안경 변경시 사용됨
    public void ItemChange()
    {
        // This replaces the reference, not the object, so after the first call items and items2
        // point to the same object.
        items = items2;
        itemIxist = true;
        itemOn.SetActive(true);
        itmeOff.SetActive(false);
        SoundManager.instance.PlaySounds(sndNum1);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
