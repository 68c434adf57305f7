/*
 * Level select button that shows its number and opens its scene only when the level is at most one
 * past the completed count, e.g. with 3 completed, levels up to 4 open; others show the lock
 * child.
 */
using UnityEngine;
using UnityEngine.UI;
public class levelsbuttoncontr : MonoBehaviour {

public int lev;
public bool act;
	void Start () {
		transform.GetChild(0).GetComponent<Text>().text=lev.ToString();
		if(GameObject.Find("menucontroller").GetComponent<menucontroll>().numberofcompletedlevels+1>=lev){act=true;}else{transform.GetChild(1).gameObject.SetActive(true);}
	}
	public void levopen()
	{
		if(act){
			PlayerPrefs.SetInt("typelev", 1);
			Application.LoadLevel(lev);}
	}
}
