/*
 * Each frame, moves this object toward its current target at a fixed speed and turns it to face
 * the target; once a countdown ends, the target goes back to the object tagged "Aiko".
 */
using UnityEngine;

public class EnemyMovement : MonoBehaviour
{
    public Transform currentTarget;
    public float travelSpeed;
    public float rotateSpeed;
    public float leashTime;
    public Transform originalTarget;

    void Awake()  {
        originalTarget = GameObject.FindGameObjectWithTag("Aiko")
            .transform;
        currentTarget = originalTarget;
    }

    void Update()
    {
        float travelStep = travelSpeed * Time.deltaTime;
        float rotateStep = rotateSpeed * Time.deltaTime;
        Vector3 targetDirection =
            currentTarget.position -
            transform.position;
        transform.position =
            Vector3.MoveTowards(
                transform.position,
                currentTarget.position,
                travelStep);
        // Turns by at most rotateStep radians per frame; with rotateSpeed 3 at 60 fps, that is
        // about 0.05 radians per frame.
        Vector3 newDirection =
            Vector3.RotateTowards(
                transform.forward,
                targetDirection,
                rotateStep,
                0.0F);
        transform.rotation =
            Quaternion.LookRotation(
                newDirection);
        // The countdown keeps going below zero, so the reset runs again every later frame.
        leashTime -= Time.deltaTime;
        if (leashTime <= 0)  {
            currentTarget = originalTarget;
        }
    }
}
