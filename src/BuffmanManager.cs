/*
 * The buffalo driver spawns its particle and plays sndNum when it first starts; a tap plays
 * sndNum2 and his clip, then starts traffic: drive for a single buffalo, or manydrive with a
 * camera shake for the herd.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BuffmanManager : MonoBehaviour
{
    public Animation anim;
    public GameObject partPrefab;
    public int sndNum;
    public int sndNum2;


    // Start is called before the first frame update
    void Start()
    {
        Instantiate(partPrefab, gameObject.transform.position, gameObject.transform.rotation);
        SoundManager.instance.PlaySounds(sndNum);
    }

    void OnMouseDown()
    {
        SoundManager.instance.PlaySounds(sndNum2);
        anim.CrossFade("anim.buffman");
        // With manybuffOn both coroutines start in the same frame, so the shake begins at 0.7
        // seconds and stops at 10.5, about 9.8 seconds of shaking.
        if (!CarTrafficManager.instance.manybuffOn)
        {
            CarTrafficManager.instance.drive = true;
            SoundManager.instance.PlaySounds(23);
        }
        else
        {
            StartCoroutine(ShakeCamera());
            CarTrafficManager.instance.manydrive = true;
            SoundManager.instance.PlaySounds(25);
            StartCoroutine(StopCamera());
        }
    }

    IEnumerator ShakeCamera()
    {
        yield return new WaitForSeconds(0.7f);

        UImanager.instance.PlayCameraShake();
       
    }

    IEnumerator StopCamera()
    {
        yield return new WaitForSeconds(10.5f);
        UImanager.instance.StopShakeCamera();
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
