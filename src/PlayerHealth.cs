using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
    public int startingHealth = 100;            // The amount of health the player starts the game with.
    public int currentHealth;                   // The current health the player has.

    void Awake()
    {
        // Setting the current health when the player first spawns.
        currentHealth = startingHealth;
    }

    public void TakeDamage(int amount)
    {
        // Reduce the current health by the amount of damage sustained.
        currentHealth -= amount;
    }
}
