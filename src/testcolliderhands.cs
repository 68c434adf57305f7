/*
 * Implements the hand's grab. Awake takes the SpringJoint on its first child and keeps that
 * joint's GameObject inactive. A trigger hit on a "pointtag" collider while check is true connects
 * the joint to that body, calls obnull on the controller two levels up, flags chainbardiact and
 * clears check. While holding, FixedUpdate raises the spring to forsedistmax once the parent gets
 * closer to the bar than mindist; the spring returns to forsemindist only on the next catch.
 */
using UnityEngine;

public class testcolliderhands : MonoBehaviour
{
    public SpringJoint hj;
    public HingeJoint hjj;
    public float mindist;
    public float forsemindist;
    public int forsedistmax;
    private void Awake()
    {
        hj = this.gameObject.transform.GetChild(0).gameObject.transform.GetComponent<SpringJoint>();
        // Turning off automatic anchor setup keeps the zero anchors set in OnTriggerEnter from
        // being recalculated.
        hj.autoConfigureConnectedAnchor = false;
        hj.gameObject.SetActive(false);
    }
    public bool check = true;
    private void FixedUpdate()
    {
        if (check == false)
        {
            if (Vector3.Distance(this.gameObject.transform.parent.transform.position, hj.connectedBody.gameObject.transform.position) < mindist)
            {
                hj.spring = forsedistmax;
            }
        }
    }
    public void obnul()
    {
        hj.gameObject.SetActive(false);
    }
    private void OnTriggerEnter(Collider hit)
    {
        if (check == true)      
        {
            if (hit.gameObject.tag == "pointtag"   )
            {
                hj.connectedBody = hit.GetComponent<Rigidbody>();
                hj.connectedAnchor = new Vector2(0, 0);
                hj.anchor = new Vector2(0, 0);
                hj.spring = forsemindist;
                hj.gameObject.SetActive(true);
                // The controller has to be this object's grandparent, and it needs an AudioSource
                // for the catch sound.
                this.gameObject.transform.parent.parent.GetComponent<stickmanbotcontroller>().obnull();
                this.gameObject.transform.parent.parent.GetComponent<stickmanbotcontroller>().chainbardiact = true;
                check = false;
                this.gameObject.transform.parent.parent.GetComponent<AudioSource>().Play();
            }
        }
    }
}
