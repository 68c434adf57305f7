/*
 * Picks the min and max colours of the SimpleSpectrum on this object by the saved "fon" value: 0
 * gives r11 and r12, anything else r21 and r22.
 */
using UnityEngine;

public class circulcontr : MonoBehaviour {


public Color r11;
public Color r12;
public Color r21;
public Color r22;


	void Awake ()
	{
		if(PlayerPrefs.GetInt("fon")==0){
			gameObject.GetComponent<SimpleSpectrum>().colorMin = r11;
			gameObject.GetComponent<SimpleSpectrum>().colorMax = r12;
		}
		else
		{
			gameObject.GetComponent<SimpleSpectrum>().colorMin = r21;
			gameObject.GetComponent<SimpleSpectrum>().colorMax = r22;
		}
	}
}
