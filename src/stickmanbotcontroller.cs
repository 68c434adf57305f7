/*
 * Drives a jointed stick figure in two modes, chosen by the check flag of the testcolliderhands
 * component on r2r's first child. While that flag is false the hand holds a bar through a
 * SpringJoint, and while it is true the figure is free. Key presses and the on-screen button
 * handlers set flags, and each physics step FixedUpdate reads them to switch hinge springs between
 * preset JointSpring poses and to apply torque through the ConstantForce on pz1's first child.
 * Free-mode moves drain scoreforse, and all control stops once scoreforse is no longer above
 * minusescore.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class stickmanbotcontroller : MonoBehaviour
{
    /// <summary>
    /// The four foot objects, r1r and r2r carry the HingeJoints whose springs FixedUpdate switches;
    /// r2r's first child holds the hand script, and pz1's first child holds the ConstantForce that
    /// turns the body.
    /// </summary>
    public GameObject footl, footr, foot2l, foot2r, handr1, r2r, r1r, r2l, pz1;

    public int forseconstpz1, forsemotor1, forsemotor2, forsemotor3, forsemotor4,
     forsemotor1fly, forsemotor2fly, forsemotor3fly, forsemotor4fly, forsemotormax1fly, forsemotormax2fly,
    forsemotormax3fly, forsemotormax1, forsemotormax2, forsemotormax3,
   angler1_1, angler1_2;
    /// <summary>
    /// multiplierforseconst1 scales the body torque in free mode, and multiplierforseconst2 scales
    /// it while the figure holds a type-2 bar; minusescore is both the drain per second and the
    /// floor that scoreforse must stay above.
    /// </summary>
    public float multiplierforseconst1, multiplierforseconst2, angleruk, minusescore;
    public bool Activestickman = true, butr, butl, butrrot, butlrot, butupst;
    /// <summary>
    /// Budget for free-mode moves: with minusescore 10 and one input held, 100 falls to 10 after 9
    /// seconds, and then the FixedUpdate gate shuts. Every held input drains at the same rate, so
    /// two inputs at once drain 20 per second.
    /// </summary>
    public float scoreforse = 100f;
    /// <summary>
    /// stadiaupstickman records the current pose: 0 with no direction input, 1 for the n1raz/n2raz
    /// leg pose and 2 for the n1s/n2s leg pose.
    /// </summary>
    public int stadiaupstickman, n2s1 = -110, n1s1 = 110, n2ra1 = -20, r1po21 = -119, r2pol21 = -180;
    /// <summary>
    /// Set from outside to force a release; the first attached step that sees it lets go and clears
    /// it.
    /// </summary>
    public bool activeobnul;
    /// <summary>
    /// Needs at least eight children, each with a Rigidbody; a missing child or Rigidbody throws.
    /// </summary>
    public void usefalsegravity()
    {
        base.gameObject.transform.GetChild(0).GetComponent<Rigidbody>().useGravity = false;
        base.gameObject.transform.GetChild(1).GetComponent<Rigidbody>().useGravity = false;
        base.gameObject.transform.GetChild(2).GetComponent<Rigidbody>().useGravity = false;
        base.gameObject.transform.GetChild(3).GetComponent<Rigidbody>().useGravity = false;
        base.gameObject.transform.GetChild(4).GetComponent<Rigidbody>().useGravity = false;
        base.gameObject.transform.GetChild(5).GetComponent<Rigidbody>().useGravity = false;
        base.gameObject.transform.GetChild(6).GetComponent<Rigidbody>().useGravity = false;
        base.gameObject.transform.GetChild(7).GetComponent<Rigidbody>().useGravity = false;
    }
    /// <summary>
    /// This is the same SpringJoint the hand script holds as hj. Its connectedBody tells which bar
    /// is held, and it stays set after a release because only the joint's GameObject is
    /// deactivated, so reads after a release still see the last bar caught.
    /// </summary>
    public SpringJoint r1rjoint;
    /// <summary>
    /// Z torque given to a type-2 bar's parent while the figure holds it; the sign follows the
    /// direction input.
    /// </summary>
    public int forsebar;
    /// <summary>
    /// Set true by the hand script on a catch; the first free step after a release uses it to stop
    /// a type-2 bar's spin.
    /// </summary>
    public bool chainbardiact;
    public HingeJoint r2;
    public AudioClip ml1,
    ml3, ml4, ml7, ml8, ml9;
    /// <summary>
    /// Awake runs after the inspector values are loaded, so these assignments replace any
    /// JointSpring values set in the editor. All springs share spring 7 and damper 1 and differ
    /// only in target angle.
    /// </summary>
    void Awake()
    {
        n2s.damper = 1f; n2s.spring = 7f; n2s.targetPosition = -110f;
        n2raz.damper = 1f; n2raz.spring = 7f; n2raz.targetPosition = 0f;

        n1s.damper = 1f; n1s.spring = 7f; n1s.targetPosition = 110f;
        n1raz.damper = 1f; n1raz.spring = 7f; n1raz.targetPosition = -20f;

        r1pol1.damper = 1f; r1pol1.spring = 7f; r1pol1.targetPosition = 0f;
        r1pol2.damper = 1f; r1pol2.spring = 7f; r1pol2.targetPosition = -120f;

        n2pol1.damper = 1f; n2pol1.spring = 7f; n2pol1.targetPosition = 0f;
        n2pol2.damper = 1f; n2pol2.spring = 7f; n2pol2.targetPosition = -180f;

        r2pol1.damper = 1f; r2pol1.spring = 7f; r2pol1.targetPosition = 0f;
        r2pol2.damper = 1f; r2pol2.spring = 7f; r2pol2.targetPosition = 120f;
        r2 = r2r.transform.GetComponent<HingeJoint>();
        // r2 and r1rjoint are fetched once here, so the child order under r2r must keep the
        // SpringJoint at child 0 of child 0.
        r1rjoint = r2r.transform.GetChild(0).GetChild(0).GetComponent<SpringJoint>();

        pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = false;
        // PlayerPrefs.GetInt returns 0 when the key is absent, so the default shows no extra skin
        // child. Skin n activates child n-1 of child 6; for example, skin 3 activates index 2.
        if (PlayerPrefs.GetInt("skin") == 0)
        {

        }
        else
        {
            this.transform.GetChild(6).GetChild(PlayerPrefs.GetInt("skin") - 1).gameObject.SetActive(true);
        }
        // Only skins 1, 3, 4, 7, 8 and 9 replace and restart the music on the object named "Main
        // Camera"; any other skin keeps the clip that is already there.
        if (PlayerPrefs.GetInt("skin") == 1)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = ml1;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
        }
        if (PlayerPrefs.GetInt("skin") == 3)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = ml3;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
        }
        if (PlayerPrefs.GetInt("skin") == 4)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = ml4;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
        }
        if (PlayerPrefs.GetInt("skin") == 7)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = ml7;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
        }
        if (PlayerPrefs.GetInt("skin") == 8)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = ml8;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
        }
        if (PlayerPrefs.GetInt("skin") == 9)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().clip = ml9;
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();
        }
    }
    /// <summary>
    /// Called by the hand script at the moment of a catch, before that script sets check to false,
    /// so the check = true set here does not last. Switching off every spring and the body torque
    /// lets the figure hang limp from its grip.
    /// </summary>
    public void obnull()
    {
        footr.GetComponent<HingeJoint>().useSpring = false;
        foot2r.GetComponent<HingeJoint>().useSpring = false;
        r1r.GetComponent<HingeJoint>().useSpring = false;
        r2r.GetComponent<HingeJoint>().useSpring = false;

        footl.GetComponent<HingeJoint>().useSpring = false;
        foot2l.GetComponent<HingeJoint>().useSpring = false;
        pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = false;
        r2r.transform.GetChild(0).GetComponent<testcolliderhands>().check = true;
    }
    /// <summary>
    /// Each down handler sets both the attached-mode direction flag and the free-mode rotation
    /// flag, so one button serves both modes.
    /// </summary>
    public void tapbutrdown()
    {
        butr = true;
        butrrot = true;
    }
    /// <summary>
    /// Up handlers also switch off the body torque, because FixedUpdate only ever turns it on.
    /// </summary>
    public void tapbutrup()
    {
        butr = false;
        pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = false;
        butrrot = false;
    }
    public void tapbutldown()
    {
        butl = true;
        butlrot = true;
    }
    public void tapbutlup()
    {
        butl = false;
        pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = false;
        butlrot = false;
    }
    /// <summary>
    /// While this button is held, butupst requests a release on every attached step.
    /// </summary>
    public void tapbutldownupst()
    {
        butupst = true;
    }
    public void tapbutluprotupst()
    {
        butupst = false;
        pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = false;
    }
    public int NUL1;
    /// <summary>
    /// A key-up lasts one rendered frame, which may have no physics step, so it is read here and
    /// not in FixedUpdate; the button handlers switch the torque off themselves.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = false;
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = false;
        }
        if (Input.GetKeyUp(KeyCode.X))
        {
            pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = false;
        }
        if (Input.GetKeyUp(KeyCode.Z))
        {
            pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = false;
        }
    }
    /// <summary>
    /// Runs the gate, then either the attached branch (hand joint active) or the free branch;
    /// within each branch, later blocks overwrite springs set by earlier ones in the same step.
    /// </summary>
    void FixedUpdate()
    {
        // Once the budget is spent or Activestickman is false, nothing here runs, and springs and
        // torque keep whatever state they were last given.
        if (scoreforse > minusescore && Activestickman == true)
        {
            // check is false only between a catch in OnTriggerEnter and a release below.
            if (r2r.transform.GetChild(0).GetComponent<testcolliderhands>().check == false)
            {
                // Space, the release button or an external activeobnul request lets go of the bar.
                if (Input.GetKey(KeyCode.Space) || butupst || activeobnul == true)
                {
                    // A type-2 bar's parent has its torque switched off and zeroed so that it
                    // stops being driven once the hand lets go.
                    if(r1rjoint.connectedBody.GetComponent<barcode>().numbertype==2){
                        r1rjoint.connectedBody.gameObject.transform.parent.GetComponent<ConstantForce>().enabled = false;
                        r1rjoint.connectedBody.transform.parent.GetComponent<ConstantForce>().torque = new Vector3(0, 0, 0);
                    }
                    // Deactivating the joint's GameObject frees the hand while keeping
                    // connectedBody, which the direction blocks below still read in this same
                    // step.
                    r2r.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
                    r2r.transform.GetChild(0).GetComponent<testcolliderhands>().obnul();
                    // Setting check back to true arms OnTriggerEnter for the next catch and routes
                    // the next step into the free branch.
                    r2r.transform.GetChild(0).GetComponent<testcolliderhands>().check = true;
                    footr.GetComponent<HingeJoint>().useSpring = false;
                    foot2r.GetComponent<HingeJoint>().useSpring = false;
                    r1r.GetComponent<HingeJoint>().useSpring = false;
                    r2r.GetComponent<HingeJoint>().useSpring = false;
                    footr.GetComponent<HingeJoint>().useSpring = false;
                    foot2r.GetComponent<HingeJoint>().useSpring = false;
                    footl.GetComponent<HingeJoint>().useSpring = false;
                    foot2l.GetComponent<HingeJoint>().useSpring = false;
                    // Clearing the flag makes an external release request one-shot.
                    activeobnul=false;
                }
                // While holding, a direction input bends the legs into a pose, leaves the arm
                // springs off so the body swings from the grip, and turns the body with torque.
                if (Input.GetKey(KeyCode.LeftArrow) || butl)
                {
                    // On a type-2 bar the bar's parent is spun too, and the body torque is scaled:
                    // forseconstpz1 50 with multiplierforseconst2 1.5 gives z torque 75.
                    if(r1rjoint.connectedBody.GetComponent<barcode>().numbertype==2){
                        r1rjoint.connectedBody.gameObject.transform.parent.GetComponent<ConstantForce>().enabled = true;
                        r1rjoint.connectedBody.transform.parent.GetComponent<ConstantForce>().torque = new Vector3(0, 0, forsebar);
                        r1rjoint.connectedBody.transform.parent.gameObject.SetActive(true);
                        stadiaupstickman = 2;
                        footr.GetComponent<HingeJoint>().useSpring = true;
                        footr.GetComponent<HingeJoint>().spring = n1s;
                        foot2r.GetComponent<HingeJoint>().useSpring = true;
                        foot2r.GetComponent<HingeJoint>().spring = n2s;
                        footl.GetComponent<HingeJoint>().useSpring = true;
                        footl.GetComponent<HingeJoint>().spring = n1s;
                        foot2l.GetComponent<HingeJoint>().useSpring = true;
                        foot2l.GetComponent<HingeJoint>().spring = n2s;
                        r1r.GetComponent<HingeJoint>().useSpring = false;
                        r2r.GetComponent<HingeJoint>().useSpring = false;
                        pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = true;
                        pz1.transform.GetChild(0).GetComponent<ConstantForce>().torque = new Vector3(0, 0, forseconstpz1 * multiplierforseconst2);
                    }
                    else{
                    stadiaupstickman = 2;
                    footr.GetComponent<HingeJoint>().useSpring = true;
                    footr.GetComponent<HingeJoint>().spring = n1s;
                    foot2r.GetComponent<HingeJoint>().useSpring = true;
                    foot2r.GetComponent<HingeJoint>().spring = n2s;
                    footl.GetComponent<HingeJoint>().useSpring = true;
                    footl.GetComponent<HingeJoint>().spring = n1s;
                    foot2l.GetComponent<HingeJoint>().useSpring = true;
                    foot2l.GetComponent<HingeJoint>().spring = n2s;
                    r1r.GetComponent<HingeJoint>().useSpring = false;
                    r2r.GetComponent<HingeJoint>().useSpring = false;
                    pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = true;
                    pz1.transform.GetChild(0).GetComponent<ConstantForce>().torque = new Vector3(0, 0, forseconstpz1);
                    }
                }
                // Mirrors the block above with the n1raz/n2raz pose and negative torque. Because
                // it runs second, holding both directions leaves this block's springs and torque
                // in place and stadiaupstickman at 1.
                if (Input.GetKey(KeyCode.RightArrow) || butr)
                {
                    if(r1rjoint.connectedBody.GetComponent<barcode>().numbertype==2){
                        r1rjoint.connectedBody.gameObject.transform.parent.GetComponent<ConstantForce>().enabled = true;
                        r1rjoint.connectedBody.transform.parent.GetComponent<ConstantForce>().torque = new Vector3(0, 0, -forsebar);
                        r1rjoint.connectedBody.transform.parent.gameObject.SetActive(true);
                        stadiaupstickman = 1;
                       
                        footr.GetComponent<HingeJoint>().useSpring = true;
                        footr.GetComponent<HingeJoint>().spring = n1raz;
                        foot2r.GetComponent<HingeJoint>().useSpring = true;
                        foot2r.GetComponent<HingeJoint>().spring = n2raz;
                        footl.GetComponent<HingeJoint>().useSpring = true;
                        footl.GetComponent<HingeJoint>().spring = n1raz;
                        foot2l.GetComponent<HingeJoint>().useSpring = true;
                        foot2l.GetComponent<HingeJoint>().spring = n2raz;
                        r1r.GetComponent<HingeJoint>().useSpring = false;
                        r2r.GetComponent<HingeJoint>().useSpring = false;
                        pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = true;
                        pz1.transform.GetChild(0).GetComponent<ConstantForce>().torque = new Vector3(0, 0, -forseconstpz1 * multiplierforseconst2);
                    }
                    else{
                    stadiaupstickman = 1;
                    footr.GetComponent<HingeJoint>().useSpring = true;
                    footr.GetComponent<HingeJoint>().spring = n1raz;
                    foot2r.GetComponent<HingeJoint>().useSpring = true;
                    foot2r.GetComponent<HingeJoint>().spring = n2raz;
                    footl.GetComponent<HingeJoint>().useSpring = true;
                    footl.GetComponent<HingeJoint>().spring = n1raz;
                    foot2l.GetComponent<HingeJoint>().useSpring = true;
                    foot2l.GetComponent<HingeJoint>().spring = n2raz;
                    r1r.GetComponent<HingeJoint>().useSpring = false;
                    r2r.GetComponent<HingeJoint>().useSpring = false;
                    pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = true;
                    pz1.transform.GetChild(0).GetComponent<ConstantForce>().torque = new Vector3(0, 0, -forseconstpz1);
                    }
                }
                // With no direction input the legs and arms go limp. A type-2 bar's torque is
                // disabled but not zeroed, and the body torque is left to the key-up and button-up
                // handlers.
                if (!Input.GetKey(KeyCode.RightArrow) && !Input.GetKey(KeyCode.LeftArrow) && !butl && !butr)
                {
                    if (r1rjoint.connectedBody.GetComponent<barcode>().numbertype == 2)
                    {
                        
                        r1rjoint.connectedBody.gameObject.transform.parent.GetComponent<ConstantForce>().enabled = false;
                    }
                    stadiaupstickman = 0;
                    footr.GetComponent<HingeJoint>().useSpring = false;
                    foot2r.GetComponent<HingeJoint>().useSpring = false;
                    r1r.GetComponent<HingeJoint>().useSpring = false;


                    footl.GetComponent<HingeJoint>().useSpring = false;
                    foot2l.GetComponent<HingeJoint>().useSpring = false;
                    r2r.GetComponent<HingeJoint>().useSpring = false;
                }
            }
            else
            {
                // Runs on the first free step after a release. The flag is cleared only when the
                // held bar is type 2; otherwise it stays true.
                if (chainbardiact == true)
                {
                    if (r1rjoint.connectedBody.GetComponent<barcode>().numbertype == 2)
                    {
                        r1rjoint.connectedBody.gameObject.transform.parent.GetComponent<ConstantForce>().enabled = false;
                        r1rjoint.connectedBody.transform.parent.GetComponent<ConstantForce>().torque = new Vector3(0, 0, 0);
                        chainbardiact = false;
                    }
                }

                if (!Input.GetKey(KeyCode.RightArrow) && !Input.GetKey(KeyCode.LeftArrow) && !butl && !butr)
                {
                    stadiaupstickman = 0;
                    footr.GetComponent<HingeJoint>().useSpring = false;
                    foot2r.GetComponent<HingeJoint>().useSpring = false;
                    r1r.GetComponent<HingeJoint>().useSpring = false;


                    footl.GetComponent<HingeJoint>().useSpring = false;
                    foot2l.GetComponent<HingeJoint>().useSpring = false;
                    r2r.GetComponent<HingeJoint>().useSpring = false;
                }
                // Inside FixedUpdate, Time.deltaTime equals the fixed timestep, so with
                // minusescore 10 and a 0.02 s step each held input costs 0.2 per step.
                if (Input.GetKey(KeyCode.Z) || butlrot)
                {
                    scoreforse -= minusescore * Time.deltaTime;
                    pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = true;
                    pz1.transform.GetChild(0).GetComponent<ConstantForce>().torque = new Vector3(0, 0, forseconstpz1 * multiplierforseconst1);
                }
                if (Input.GetKey(KeyCode.X) || butrrot)
                {
                    scoreforse -= minusescore * Time.deltaTime;
                    pz1.transform.GetChild(0).GetComponent<ConstantForce>().enabled = true;
                    pz1.transform.GetChild(0).GetComponent<ConstantForce>().torque = new Vector3(0, 0, -forseconstpz1 * multiplierforseconst1);
                }
                // This free-mode pose also drives both arm hinges, toward the 0-degree targets of
                // r1pol1 and r2pol1.
                if (Input.GetKey(KeyCode.RightArrow) || butl)
                {
                    scoreforse -= minusescore * Time.deltaTime;
                    stadiaupstickman = 1;
                    footr.GetComponent<HingeJoint>().useSpring = true;
                    footr.GetComponent<HingeJoint>().spring = n1raz;
                    foot2r.GetComponent<HingeJoint>().useSpring = true;
                    foot2r.GetComponent<HingeJoint>().spring = n2raz;
                    footl.GetComponent<HingeJoint>().useSpring = true;
                    footl.GetComponent<HingeJoint>().spring = n1raz;
                    foot2l.GetComponent<HingeJoint>().useSpring = true;
                    foot2l.GetComponent<HingeJoint>().spring = n2raz;
                    r1r.GetComponent<HingeJoint>().useSpring = true;
                    r1r.GetComponent<HingeJoint>().spring = r1pol1;
                    r2r.GetComponent<HingeJoint>().useSpring = true;
                    r2r.GetComponent<HingeJoint>().spring = r2pol1;
                }

                // This pose drives the arms toward -120 and 120 degrees. It runs last, so if both
                // pose conditions hold, its springs and stadiaupstickman 2 win.
                if (Input.GetKey(KeyCode.LeftArrow) || butr)
                {
                    scoreforse -= minusescore * Time.deltaTime;
                    stadiaupstickman = 2;
                    footr.GetComponent<HingeJoint>().useSpring = true;
                    footr.GetComponent<HingeJoint>().spring = n1s;
                    foot2r.GetComponent<HingeJoint>().useSpring = true;
                    foot2r.GetComponent<HingeJoint>().spring = n2s;
                    footl.GetComponent<HingeJoint>().useSpring = true;
                    footl.GetComponent<HingeJoint>().spring = n1s;
                    foot2l.GetComponent<HingeJoint>().useSpring = true;
                    foot2l.GetComponent<HingeJoint>().spring = n2s;
                    r1r.GetComponent<HingeJoint>().useSpring = true;
                    r1r.GetComponent<HingeJoint>().spring = r1pol2;
                    r2r.GetComponent<HingeJoint>().useSpring = true;
                    r2r.GetComponent<HingeJoint>().spring = r2pol2;

                }
            }
        }
    }
    /// <summary>
    /// JointSpring is a struct, so assigning one to HingeJoint.spring copies it; changing these
    /// fields afterwards does not affect a joint until it is assigned again.
    /// </summary>
    public JointSpring n2s, n2raz, n1s, n1raz, r1pol1, r1pol2, r2pol1, r2pol2, n2pol1, n2pol2;

    public int r1pol11, r2pol11;
    public bool catchtrue;
}
