/*
 * A tappable traffic light that cycles through three sprites and records in CarTrafficManager's
 * light1 to light3, chosen by lightnum, whether it sits on the wanted state. When all three match,
 * carType 0 starts the car traffic or shows the buffalo driver, and carType 1 shows the driver
 * only if buffOn is set.
 */
using UnityEngine;

public class CarLight : MonoBehaviour
{
    public int lightnum;
	public int lighttype;
	SpriteRenderer lightColor;
	public Sprite[] lightImage;
	public int carType;// 0 이면 나인생각 ... 1이면 버팔로

	// Start is called before the first frame update
	void Start()
    {
        lightColor = GetComponent<SpriteRenderer>();
    }

	void OnMouseDown()
	{
		// The sprite shown is the one for lighttype before the increment: taps show lightImage 0,
		// 1, 2 and then wrap, so lightImage needs at least three entries.
		lightColor.sprite = lightImage[lighttype];
		lighttype++;
		SoundManager.instance.PlaySounds(14);

		if(carType == 0)
        {
            if(lightnum == 0)
			{

				// carType 0 counts as on right after lightImage[0] is shown (lighttype 1); carType
				// 1 below wants lighttype 2, after lightImage[1].
				if(lighttype == 1)
				{
					CarTrafficManager.instance.light1 = true;
				}
				else
				{
					CarTrafficManager.instance.light1 = false;
				}
			}
			else if(lightnum == 1)
			{

                if(lighttype == 1)
                {
					CarTrafficManager.instance.light2 = true;
				}
                else
                {
					CarTrafficManager.instance.light2 = false;
				}
			}
			else if(lightnum == 2)
            {
                if(lighttype == 1)
                {
					CarTrafficManager.instance.light3 = true;
				}
                else
                {
					CarTrafficManager.instance.light3 = false;

				}
			} 

            if(CarTrafficManager.instance.light1 && CarTrafficManager.instance.light2 && CarTrafficManager.instance.light3)
            {
                SoundManager.instance.PlaySounds(2);
				if(!CarTrafficManager.instance.manybuffOn)
                {
					CarTrafficManager.instance.drive = true;
				}
                else
                {
					CarTrafficManager.instance.buffMan.SetActive(true);
				}
				SoundManager.instance.PlaySounds(12);
			}
        }

        else if(carType == 1)
		{
			if (lightnum == 0)
			{

				if (lighttype == 2)
				{
					CarTrafficManager.instance.light1 = true;
				}
				else
				{
					CarTrafficManager.instance.light1 = false;
				}
			}
			else if (lightnum == 1)
			{

				if (lighttype == 2)
				{
					CarTrafficManager.instance.light2 = true;
				}
				else
				{
					CarTrafficManager.instance.light2 = false;
				}
			}
			else if (lightnum == 2)
			{
				if (lighttype == 2)
				{
					CarTrafficManager.instance.light3 = true;
				}
				else
				{
					CarTrafficManager.instance.light3 = false;

				}
			}

			if (CarTrafficManager.instance.light1 && CarTrafficManager.instance.light2 && CarTrafficManager.instance.light3 && CarTrafficManager.instance.buffOn)
			{
				SoundManager.instance.PlaySounds(2);
				CarTrafficManager.instance.buffMan.SetActive(true);
				
			}
		}

		// Wrapping comes after the checks, so the value 3 never matches either type.
		if(lighttype > 2)
		{
			lighttype = 0;
		}
	}

	// Update is called once per frame
	void Update()
    {
        
    }
}
