/*
 * Each call to startcor starts its own timer that re-enables this object's CapsuleCollider after
 * trel seconds; repeated calls overlap rather than reset.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class timerpoint : MonoBehaviour
{

    public float trel;
     void Start()
    {
    }
    public void startcor()
    {
        StartCoroutine(reload(trel));
    }
    IEnumerator reload(float trel)
    {
        yield return new WaitForSeconds(trel);
        this.gameObject.GetComponent<CapsuleCollider>().enabled = true;
    }

}
