/*
 * Lose trigger: when the stickman's collider enters it while the level is in play, it sets the
 * level's win to -1, shows the loss through losevoid, and stops the stickman.
 */
using UnityEngine;

public class losearea : MonoBehaviour {

public GameObject levg;	// Use this for initialization
	void Start () {
		levg = GameObject.Find("levelcontrol").gameObject;
	}
	void OnTriggerEnter(Collider hit)
	{
		if(levg.GetComponent<levelcontroll>().win==0 && hit.gameObject.tag =="colliderwithstickmanbot")
		{
			levg.gameObject.GetComponent<levelcontroll>().win=-1;
			levg.gameObject.GetComponent<levelcontroll>().losevoid();
			hit.gameObject.transform.parent.GetComponent<stickmanbotcontroller>().Activestickman = false;
			hit.gameObject.transform.parent.GetComponent<stickmanbotcontroller>().obnull();
		}
	}
}
