/*
 * Sets an orthographic camera's size from one of three zoom presets chosen by a saved index, and
 * eases the size toward that preset. Awake applies the saved preset at once. tapcameras steps the
 * index and saves it, and Update then moves the size toward the new target at plusl units per
 * second.
 */
using UnityEngine;

public class cameramove : MonoBehaviour {

public int zn1;
public int zn2;
public int zn3;
public float plusl;
public int numzn;
public float minr;

	void Awake () {
	// GetInt returns 0 for a key never saved; then no preset applies and Update leaves the size
	// alone until tapcameras sets 1.
	numzn = PlayerPrefs.GetInt("numzn");
	if (numzn == 1){gameObject.GetComponent<Camera>().orthographicSize=zn1;}
	if (numzn == 2){gameObject.GetComponent<Camera>().orthographicSize=zn2;}
	if (numzn == 3){gameObject.GetComponent<Camera>().orthographicSize=zn3;}
	}
	public void tapcameras()
	{
		// Cycles 1, 2, 3, 1; from 0 it goes to 1.
		if (numzn == 3){numzn = 1;}else{numzn = numzn + 1;}
		PlayerPrefs.SetInt("numzn", numzn);
	}
	void Update ()
	{
		if (numzn == 3){
			// The size moves only while outside a band of minr around the target, e.g. target 10,
			// minr 0.5 and size 12 shrinks by plusl times deltaTime each frame until it is at most
			// 10.5.
			if (gameObject.GetComponent<Camera>().orthographicSize>zn3+minr||gameObject.GetComponent<Camera>().orthographicSize<zn3-minr){
				if (gameObject.GetComponent<Camera>().orthographicSize > zn3){gameObject.GetComponent<Camera>().orthographicSize = gameObject.GetComponent<Camera>().orthographicSize-plusl*Time.deltaTime;}else
				{gameObject.GetComponent<Camera>().orthographicSize = gameObject.GetComponent<Camera>().orthographicSize+plusl*Time.deltaTime;}
				
			}
		}
		
		if (numzn == 2){
			if (gameObject.GetComponent<Camera>().orthographicSize>zn2+minr||gameObject.GetComponent<Camera>().orthographicSize<zn2-minr){
				if (gameObject.GetComponent<Camera>().orthographicSize > zn2){gameObject.GetComponent<Camera>().orthographicSize = gameObject.GetComponent<Camera>().orthographicSize-plusl*Time.deltaTime;}else
				{gameObject.GetComponent<Camera>().orthographicSize = gameObject.GetComponent<Camera>().orthographicSize+plusl*Time.deltaTime;}
				
			}
		}
		
		if (numzn == 1){
			if (gameObject.GetComponent<Camera>().orthographicSize>zn1+minr||gameObject.GetComponent<Camera>().orthographicSize<zn1-minr){
				if (gameObject.GetComponent<Camera>().orthographicSize > zn1){gameObject.GetComponent<Camera>().orthographicSize = gameObject.GetComponent<Camera>().orthographicSize-plusl*Time.deltaTime;}else
				{gameObject.GetComponent<Camera>().orthographicSize = gameObject.GetComponent<Camera>().orthographicSize+plusl*Time.deltaTime;}
				
			}
		}
	}

}
