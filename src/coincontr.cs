/*
 * Coin that, when the stickman's collider enters it during play, adds zen to the level's pending
 * coin total, shows the gain, plays a sound, may start its parent's spawner, and destroys itself.
 */
using UnityEngine;

public class coincontr : MonoBehaviour {

public int zen;
public int act;
public AudioClip soundgetmoney;
public bool spawn;
public Transform particle;

	
	void Start () {
		
	}
	void OnTriggerEnter(Collider hit)
	{
		if(hit.gameObject.tag=="colliderwithstickmanbot"&&GameObject.Find("levelcontrol").GetComponent<levelcontroll>().win==0&&act==0)
		{
			// act blocks a second collection before Destroy takes effect at the end of the frame.
			act=1;
			GameObject.Find("levelcontrol").GetComponent<levelcontroll>().moneyplus = GameObject.Find("levelcontrol").GetComponent<levelcontroll>().moneyplus+zen;
			GameObject.Find("levelcontrol").GetComponent<levelcontroll>().plusmoney();
			AudioSource.PlayClipAtPoint(soundgetmoney,GameObject.Find("Main Camera").transform.position,100);
			if(spawn){gameObject.transform.parent.GetComponent<spawnmoneys>().startspawn();}
			Instantiate(particle, transform.position, transform.rotation );
			Destroy(gameObject);
		}
	}
}
