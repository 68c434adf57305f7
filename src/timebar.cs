using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class timebar : MonoBehaviour
{

    public float trel;
    public Color colortimebar;
    public GameObject stanim;
    public GameObject stbot;

    public int i = -1;

    // Use this for initialization
    void Start()
    {
        // The int overload picks a whole number of seconds from 5 to 9; the same period is then
        // used for both the on and the off phase.
        trel = UnityEngine.Random.RandomRange(5, 10);

        this.gameObject.GetComponent<SpriteRenderer>().color = colortimebar;
        StartCoroutine(blink(trel));
    }

    IEnumerator blink(float trel)
    {
        yield return new WaitForSeconds(trel);

           // i flips between 1 and -1; starting at -1 makes the first tick hide the bar.
           i = i*-1;


            if(i==1){
                // Looks up the hand joint by its child path under the object named "stickmanbot".
                // If that joint is holding this bar (active: a let-go keeps connectedBody), a forced
                // release is flagged so the figure lets go before the collider goes away.
                if(GameObject.Find("stickmanbot").transform.GetChild(7).GetChild(0).GetChild(0).gameObject.activeSelf&&GameObject.Find("stickmanbot").transform.GetChild(7).GetChild(0).GetChild(0).GetComponent<SpringJoint>().connectedBody==this.gameObject.GetComponent<Rigidbody>()){
        GameObject.Find("stickmanbot").GetComponent<stickmanbotcontroller>().activeobnul=true;
      }
                this.gameObject.GetComponent<CapsuleCollider>().enabled = false;
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            }
            else
            {
                this.gameObject.GetComponent<CapsuleCollider>().enabled = true;
                this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            }
    // Restarts itself for the next phase, so the bar keeps blinking until this object is disabled.
    StartCoroutine(blink(trel));
    }
}
