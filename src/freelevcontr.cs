/*
 * Purchase button for a locked level: it shows the level number and price, hides its lock once
 * bought, and loads the level scene when tapped after purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class freelevcontr : MonoBehaviour {

public int zen;
public int paid;
public int numberlevelsdownload;
public int numfreeforvariable;
	void Awake () {
			transform.GetChild(0).GetComponent<Text>().text = numfreeforvariable.ToString();
			transform.GetChild(1).GetChild(0).GetComponent<Text>().text = zen.ToString()+"$";
	if(PlayerPrefs.GetInt("fr"+numfreeforvariable.ToString())==1)
	{
		transform.GetChild(1).gameObject.SetActive(false);
		paid=1;
	}
	}
	public void tap()
	{
		if(paid==0)
		{
			// With too little money the tap does nothing; a purchase is saved under "fr" plus the
			// number so Awake hides the lock next time.
			if(PlayerPrefs.GetInt("money")>=zen){
				
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money")-zen);
				transform.GetChild(1).gameObject.SetActive(false);
				paid=1;
				PlayerPrefs.SetInt("fr"+numfreeforvariable.ToString(), 1);
				GameObject.Find("menucontroller").GetComponent<menucontroll>().moneyobn();
				GetComponent<AudioSource>().Play();
				}
		}
		else
		{
			PlayerPrefs.SetInt("typelev", 2);
			Application.LoadLevel(numberlevelsdownload);
		}
	}
}
