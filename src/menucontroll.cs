using UnityEngine;
using UnityEngine.UI;

public class menucontroll : MonoBehaviour {

public int levlast;
public int numberofcompletedlevels;
public Text money;
public GameObject shop;

	void Awake () {
		// levlast is the number of levels; levelcontroll.nextlev reads it from "levlast".
		PlayerPrefs.SetInt("levlast", levlast);
		for (int i = 1; i <= levlast; i++)
		{
			if(PlayerPrefs.GetInt("lev"+i.ToString())==1){numberofcompletedlevels++;}
		}
		moneyobn();
		// levelcontroll.shopparth sets "shpr" so the menu opens on its shop, once.
		if(PlayerPrefs.GetInt("shpr")==1)
		{
			shop.SetActive(true);
			PlayerPrefs.SetInt("shpr", 0);
		}
	}
	public void moneyobn()
	{
		money.text = PlayerPrefs.GetInt("money").ToString();
	}
}
