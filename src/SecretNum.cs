using UnityEngine;

public class SecretNum : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void CollectingNumber(int num)
    {
        if(BankManager.instance.numst ==num +1)
        {
            BankManager.instance.correct[num] = true;
        }
        
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
