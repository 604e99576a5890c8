using UnityEngine;
using UnityEngine.UI;

public class SelectStageManager : MonoBehaviour
{
    

    
    // Start is called before the first frame update
    void Start()
    {
        ScrollPage();
    }

    public void ScrollPage()
    {
        gameObject.transform.position = new Vector3(10, 0, 0);
        
    }
    

    // Update is called once per frame
    void Update()
    {
        
    }
}
