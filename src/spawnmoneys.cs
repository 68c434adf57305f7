using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class spawnmoneys : MonoBehaviour {
	public float trel;
	public Transform coins;
	public int rel=1;

	private void Start () {
	}

	public void startspawn() {
		if (rel==1)
			StartCoroutine(sp(trel));
	}

	IEnumerator sp(float trel){
		// Cleared before the wait, so startspawn ignores requests until this coin exists.
		rel=0;
		yield return new WaitForSeconds(trel);
		Transform qwe=Instantiate(coins, transform.position, transform.rotation) as Transform;
		qwe.transform.SetParent(this.gameObject.transform);
		// Only now can startspawn begin another spawn.
		rel=1;
	}
}
