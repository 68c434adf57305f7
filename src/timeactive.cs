/*
 * Once Start runs, waits trel seconds and then deactivates this object's child at index 8, so at
 * least nine children must exist.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class timeactive : MonoBehaviour {

public float trel;

 public GameObject stanim;
 public GameObject stbot;

    // Use this for initialization
   void Start()
    {
        StartCoroutine(hidechild(trel));
    }

    IEnumerator hidechild(float trel)
    {
        yield return new WaitForSeconds(trel);
        this.gameObject.transform.GetChild(8).gameObject.SetActive(false);
    }
}
