/*
 * Waits six scaled seconds, then loads scene index 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class loading : MonoBehaviour {
	// Use this for initialization
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(6);
		Application.LoadLevel(1);
	}
}
