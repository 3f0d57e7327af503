/*
 * Redirects an entering EnemyMovement toward this object, sets its leashTime to 10 and clears its
 * tag.
 */
using UnityEngine;

public class HitodamaMislead : MonoBehaviour {


	void OnTriggerEnter(Collider other){
		EnemyMovement staffEnemy = other.GetComponent<EnemyMovement> ();
		if (staffEnemy != null) {
			staffEnemy.currentTarget = transform;
			staffEnemy.leashTime = 10.0f;
			other.tag = "Untagged";
		}
	}

}
