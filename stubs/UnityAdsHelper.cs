// Stand-in for the rewarded-ad service, which isn't rebuilt: there is no ad to show, so it says
// so and grants nothing.
using UnityEngine;

public class UnityAdsHelper : MonoBehaviour
{
    public static UnityAdsHelper instance;

    void Awake()
    {
        instance = this;
    }

    public void ShowRewardedAd()
    {
        Debug.Log("UnityAdsHelper: no rewarded ad to show, nothing granted");
    }
}
