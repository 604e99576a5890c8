/*
 * Tapping the pond object shows the apple, and BearAct runs a timed handoff: the bear crossfades
 * to its wizard clip and, 3.5 seconds later, the stick is shown and the wizard's appear clip
 * starts through this component's coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ApplenPond : MonoBehaviour
{
    public GameObject apple;
    public GameObject stick;
    public Animation bearAnim;
    public Animation wizardAnim;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnMouseDown()
    {
        apple.SetActive(true);
    }

    public void BearAct()
    {
        bearAnim.CrossFade("bear.towizard");
        StartCoroutine(wizardCome());
    }

    IEnumerator wizardCome()
    {
        yield return new WaitForSeconds(3.5f);
        stick.SetActive(true);
        wizardAnim.CrossFade("wizard.apear");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
