/*
 * Holds a damage value and a size as inspector-set fields.
 */
using UnityEngine;

public class HitodamaFlare : MonoBehaviour {

	public int damage;
	public float size;

	void Flare () {
	
	}
	

}
