/*
 * Moves a bar back and forth between its start position and pos, and can spin it, after Start
 * gives it its colour and trail gradient.
 */
using UnityEngine;

public class dinamicbar : MonoBehaviour {

public bool dviz;
public Vector3 pos;
public Vector3 mypos;
public float speed;
public bool onedv;
public bool vr;
public float speedvr;
public int stor =-1;
public Color colordinamicbar;
public Gradient gradtrail;
	void Start () {
	gameObject.GetComponent<TrailRenderer>().enabled = true;
	gameObject.GetComponent<TrailRenderer>().colorGradient = gradtrail;
	gameObject.GetComponent<SpriteRenderer>().color = colordinamicbar;
	mypos = transform.position;
	}
	
	void Update ()
	{
	if(vr){
		// Adds speedvr degrees around z each frame, not per second, so the spin rate depends on
		// frame rate.
		transform.rotation = Quaternion.Euler(new Vector3(transform.rotation.x,transform.rotation.y,transform.rotation.eulerAngles.z+speedvr));
		}
	
	if(dviz){
	if (stor == -1){
			transform.position = Vector3.MoveTowards(transform.position, pos, speed*Time.deltaTime);
			// On reaching the end, onedv stops the bar there and disables this component;
			// otherwise stor flips between -1, toward pos, and 1, back to mypos.
			if(transform.position == pos){if(onedv){dviz = false; GetComponent<dinamicbar>().enabled = false;}else{stor = stor*-1;}}
			}
			
	if (stor == 1){
			transform.position = Vector3.MoveTowards(transform.position, mypos, speed*Time.deltaTime);
			if(transform.position == mypos){if(onedv){dviz = false; GetComponent<dinamicbar>().enabled = false;}else{stor = stor*-1;}}
			}		
	
		}
	}
}
