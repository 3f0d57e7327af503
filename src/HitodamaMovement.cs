/*
 * Bobs the object every frame on two independent timers: forward/back along world Z and up/down
 * along world Y. Each timer resets once it exceeds its cycle length.
 */
using UnityEngine;

public class HitodamaMovement : MonoBehaviour {

	public float LRSpeed;
	public float LRCycleLength;

	public float UDSpeed;
	public float UDCycleLength;

	float LRtime = 0.0f;
	float UDtime = 0.0f;

	void Start () {
	}
	
	void Update () {
		//Left-right motion
		float LRmove = LRSpeed*Time.deltaTime;
		LRtime += Time.deltaTime;
		// The first quarter of the cycle moves forward and the third quarter moves back, with
		// pauses between. For example, a length of 4 gives forward at 0–1s and back at 2–3s.
		if(LRtime < LRCycleLength/4){
			transform.position = Vector3.MoveTowards(transform.position, transform.position + Vector3.forward, LRmove);
		}
		else if(LRtime >= LRCycleLength/2f && LRtime < 3*LRCycleLength/4){
			transform.position = Vector3.MoveTowards(transform.position, transform.position + Vector3.back, LRmove);
		}
		if(LRtime > LRCycleLength){
			LRtime = 0.0f;
		}

		//Up-down motion
		float UDmove = UDSpeed*Time.deltaTime;
		UDtime += Time.deltaTime;
		// The first half rises and the second half falls, at UDSpeed units per second.
		if(UDtime < UDCycleLength/2f){
			transform.position = Vector3.MoveTowards(transform.position, transform.position + Vector3.up, UDmove);
		}
		else{
			transform.position = Vector3.MoveTowards(transform.position, transform.position + Vector3.down, UDmove);
		}
		if(UDtime > UDCycleLength){
			UDtime = 0.0f;
		}
	}

}
