using UnityEngine;

public class Rain : MonoBehaviour
{
    private float offset;
    public float offsetSpeed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        offset += Time.deltaTime * offsetSpeed;
        gameObject.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector3(0, offset));
    }
}
