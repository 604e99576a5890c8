// Stand-in for the banner-ad service, which isn't rebuilt: it has no real banner and only says
// that it removed it.
using UnityEngine;

public class AdmobManager : MonoBehaviour
{
    public static AdmobManager instance;

    void Awake()
    {
        instance = this;
    }

    public void DeleteBannerAd()
    {
        Debug.Log("AdmobManager: banner removed");
    }
}
