/*
 * Button handler that loads the scene at build index indexlevel.
 */
using UnityEngine;

public class levbutcontrol : MonoBehaviour {

public int indexlevel;

	void Start () {
	
	}

	public void levtap()
	{
		Application.LoadLevel(indexlevel);
	}
}
