using UnityEngine;

public class EnemyHealth : MonoBehaviour
{
    public int startingHealth = 100;            // The amount of health the enemy starts the game with.
    public int currentHealth;                   // The current health the enemy has.

    SphereCollider sphereCollider;      // Reference to the collider component.
    bool isDead;                                // Whether the enemy is dead.

    void Awake()
    {
        // Setting up the references.
        sphereCollider = GetComponent<SphereCollider>();

        // Setting the current health when the enemy first spawns.
        currentHealth = startingHealth;
    }

    /// <summary>
    /// Health at or below 20 kills. For example, 100 hit for 80 drops to 20 and dies.
    /// </summary>
    public void TakeDamage(int amount, Vector3 hitPoint)
    {
        // If the enemy is dead...
        if (isDead){
            // ... no need to take damage so exit the function.
             return;
        }

        // Reduce the current health by the amount of damage sustained.
        currentHealth -= amount;
        // Scale equals health on every axis, so health 60 gives scale 60, replacing any prefab
        // scale.
        float scale = currentHealth;
        this.transform.localScale = new Vector3(scale, scale, scale);
        // If the current health is less than or equal to twenty...
        if (currentHealth <= 20)
        {
            // ... the enemy is dead.
            Death();
        }
    }

    /// <summary>
    /// isDead blocks later hits this frame, since Destroy takes effect only after the current
    /// update.
    /// </summary>
    void Death()
    {
        // The enemy is dead.
        isDead = true;

        // Destroy the enemy.
        Destroy(gameObject);
    }
}
