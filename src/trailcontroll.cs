/*
 * Each frame, lengthens the TrailRenderer time by 0.07 while the parent Rigidbody moves faster
 * than nach, and shortens it by 0.01 per frame otherwise.
 */
using UnityEngine;

public class trailcontroll : MonoBehaviour {
public  bool trail;
public float time,mxtime=1f;
public float nach=20f;
public float mtime=0;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // The value set here is the one from the previous frame, and each step is per frame rather
        // than per second; time can pass its limits by one step, for example 0.98 goes to 1.05
        // when mxtime is 1.
        this.gameObject.transform.GetComponent<TrailRenderer>().time=time;
        if (this.gameObject.transform.parent.GetComponent<Rigidbody>().velocity.magnitude > nach)
        {
            trail = true;
        }
        else
        {
            trail=false;
        }
        if (trail==true && time < mxtime)
        {
            time+=0.07f;
        }
        if (trail==false && time>mtime)
        {
            time-=0.01f;
        }
	}
}
