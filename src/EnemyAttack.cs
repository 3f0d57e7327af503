using UnityEngine;

public class EnemyAttack : MonoBehaviour
{
    GameObject player;                          // Reference to the player GameObject.
    PlayerHealth playerHealth;                  // Reference to the player's health.
    public int damage = 20;                     // The amount of health taken away per attack.

    void Awake()
    {
        // Setting up the references.
        player = GameObject.FindGameObjectWithTag("Aiko");
        // This throws if no object tagged Aiko exists when this enemy awakes.
        playerHealth = player.GetComponent<PlayerHealth>();
    }

    void OnTriggerEnter(Collider other)
    {
        // If the entering collider is the player...
        if (other.gameObject == player)
        {
            // ... damage the player
            damage = GetComponent<EnemyHealth>().currentHealth;
            // Damage equals the enemy's remaining health, overwriting the inspector value, so a
            // weakened enemy hits for less.
            playerHealth.TakeDamage(damage);
            Destroy(gameObject);
        }
    }
}
