/*
 * Steps through a chain of ninjas: each NinjaAct hides this one and shows nextNinja. The ninja
 * marked lastNinja also clears the scene, swaps nextMonster for nextMonster1 and shows the
 * particle.
 */
using UnityEngine;

public class NinjaApear : MonoBehaviour {
    public GameObject nextNinja;
    public GameObject nextMonster;
    public GameObject nextMonster1;
    public bool lastNinja;
    public GameObject particle;
	// Use this for initialization
	void Start () {
	
	}

    public void NinjaAct()
    {
        // A ninja that is not last only needs nextNinja assigned. The last one uses every
        // reference.
        if(!lastNinja)
        {
         nextNinja.SetActive(true);
         gameObject.SetActive(false);
            SoundManager.instance.PlaySounds(11);
        }
        else
        {
            SoundManager.instance.PlaySounds(12);
            SoundManager.instance.PlaySounds(18);
            UImanager.instance.ClearScene();
            gameObject.SetActive(false);
            nextNinja.SetActive(true);
            nextMonster.SetActive(false);
            nextMonster1.SetActive(true);
            particle.SetActive(true);
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
