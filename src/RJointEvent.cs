using UnityEngine;

public class RJointEvent : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

     public void PlayAnimSound(int num)
     {
        SoundManager.instance.PlaySounds(num);
     }

    public void R_Touch_False()
    {
        TreeHouseManager.instance.RtouchFalse();
    }
    public void R_Touch_Active()
    {
        TreeHouseManager.instance.RtouchActive();
    }

    public void UnPatent_Obj()
    {
        TreeHouseManager.instance.UnparentObj();
    }
    public void AddObjIn()
    {
        TreeHouseManager.instance.objIn++;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
