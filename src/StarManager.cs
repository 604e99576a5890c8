/*
 * Saves a per-stage flag under "star" plus UImanager's sceneNumber; SetStarData sets it to 1, and
 * Start hides the star when it reads 1, which needs UImanager's Awake to have set its instance
 * first.
 */
using UnityEngine;

public class StarManager : MonoBehaviour
{
    public static StarManager instance;
    public GameObject star;

    private void Awake()
    {
        instance = this;
    }

    // A star taken before stays hidden.
    void Start()
    {
        if (PlayerPrefs.GetInt("star" + UImanager.instance.sceneNumber) == 1)
        {
            star.SetActive(false);
        }
    }

    public void SetStarData()
    {
        PlayerPrefs.SetInt("star" + UImanager.instance.sceneNumber, 1);
    }
}
