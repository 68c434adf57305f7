/*
 * Reloads the currently loaded scene when restart is called.
 */
using UnityEngine;

public class levelcontrolcode : MonoBehaviour {

	public GameObject restartbutton;
	void Start () {
	


	}
	public void restart()
	{
		
		Application.LoadLevel(Application.loadedLevel);
		
	}

}
