using UnityEngine;
using UnityEngine.UI;

public class ScrollSnap : MonoBehaviour
{
    public float moveValue;
    // Start is called before the first frame update
    void Start()
    {
        if(UImanager.instance.sceneData>2)
        {
            gameObject.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-960 - moveValue * (UImanager.instance.sceneData - 2), 540);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
