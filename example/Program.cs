// Plays the engine's part: lays out the scene, then runs a 0.5 s frame per line of input; a line naming a key presses it.
using System;
using UnityEngine;

var aiko = new GameObject { tag = "Aiko" };
var health = aiko.AddComponent<PlayerHealth>();
aiko.AddComponent<SphereCollider>();
var enemy = new GameObject();
enemy.transform.position = new Vector3(6, 0, 8);
var move = enemy.AddComponent<EnemyMovement>();
move.travelSpeed = move.rotateSpeed = 1;
// Damage lands right after Awake and before the first Frame, so before any Start runs; the tests
// show an enemy's hit on Aiko costs her the health the enemy has left.
enemy.AddComponent<EnemyHealth>().TakeDamage(40, enemy.transform.position);
enemy.AddComponent<EnemyAttack>();
enemy.AddComponent<SphereCollider>();
var hitodama = new GameObject();
hitodama.transform.position = new Vector3(3, 0, 4);
var drift = hitodama.AddComponent<HitodamaMovement>();
drift.LRSpeed = drift.UDSpeed = 0.2f;
drift.LRCycleLength = drift.UDCycleLength = 4;
hitodama.AddComponent<HitodamaMislead>();
hitodama.AddComponent<HitodamaFlare>();
hitodama.AddComponent<SphereCollider>();
var cameras = new GameObject().AddComponent<CameraSwitch>();
cameras.cam1 = new GameObject().AddComponent<Camera>();
cameras.cam2 = new GameObject().AddComponent<Camera>();
for (float t = 0.5f; Console.ReadLine() is string line; t += 0.5f)
{
	// Names such as "c" parse case-insensitively, and numeric text parses too; any other line, an
	// empty one included, runs a frame with no key pressed.
	Host.Frame(0.5f, Enum.TryParse(line, true, out KeyCode key) ? new[] { key } : new KeyCode[0]);
	// The enemy reads as gone only once a Frame's end has taken it out of the scene; any target
	// but Aiko's transform is reported as lured.
	string state = !Host.scene.Contains(enemy) ? "gone" : move.currentTarget == aiko.transform ? "chases Aiko" : "lured";
	Console.WriteLine($"{t:0.0}s enemy at {enemy.transform.position} facing {enemy.transform.forward} {state}, Aiko {health.currentHealth}, camera {(cameras.cam1.enabled ? 1 : 2)} on");
}
