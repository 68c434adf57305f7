/*
 * Spawns one copy of coins as this object's child after trel seconds, with rel blocking
 * overlapping spawns.
 */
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
			StartCoroutine(spawncoin(trel));
	}

	IEnumerator spawncoin(float trel){
		// Cleared before waiting, so startspawn ignores calls until this coin exists.
		rel=0;
		yield return new WaitForSeconds(trel);
		Transform coin=Instantiate(coins, transform.position, transform.rotation);
		coin.transform.SetParent(this.gameObject.transform);
		rel=1;
	}
}
