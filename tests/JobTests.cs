using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test lays out its scene in the stand-in and runs frames, as the engine would.
public class JobTests
{
	public JobTests() => Host.scene.Clear();

	[Fact]
	public void CameraSwitchFlipsOnlyOnC()
	{
		var s = new GameObject().AddComponent<CameraSwitch>();
		s.cam1 = new GameObject().AddComponent<Camera>();
		s.cam2 = new GameObject().AddComponent<Camera>();
		Host.Frame(1, KeyCode.A);
		Assert.True(s.cam1.enabled && !s.cam2.enabled);
		Host.Frame(1, KeyCode.C);
		Assert.True(!s.cam1.enabled && s.cam2.enabled);
	}

	[Fact]
	public void EnemyChasesAikoAndLeashRunsOut()
	{
		var aiko = new GameObject { tag = "Aiko" };
		var e = new GameObject().AddComponent<EnemyMovement>();
		e.transform.position = new Vector3(3, 0, 4);
		e.travelSpeed = 1;
		e.rotateSpeed = 0.5f;
		// From (3, 0, 4), 5 away from Aiko at the origin, one 1 s frame at speed 1 leaves the
		// enemy 4 away, and its facing turns 0.5 rad from +z toward her, so forward.z is cos 0.5
		// and x is negative.
		Host.Frame(1);
		Assert.Equal(4, e.transform.position.magnitude, 4);
		Assert.Equal(0.5f, MathF.Acos(e.transform.forward.z), 4);
		Assert.True(e.transform.forward.x < 0);
		e.currentTarget = new GameObject().transform;
		e.leashTime = 1.5f;
		e.travelSpeed = 100;
		// With a 1.5 s leash the enemy still follows the new target after one second; after the
		// second the leash has run out, it goes back to Aiko, and speed 100 carries it onto her
		// within that frame.
		Host.Frame(1);
		Assert.NotSame(aiko.transform, e.currentTarget);
		Host.Frame(1);
		Assert.Same(aiko.transform, e.currentTarget);
		Assert.Equal(aiko.transform.position, e.transform.position);
	}

	[Fact]
	public void HitodamaLuresOnlyEnemies()
	{
		var aiko = new GameObject { tag = "Aiko" };
		aiko.AddComponent<SphereCollider>().radius = 2;
		var h = new GameObject();
		h.AddComponent<HitodamaMislead>();
		h.AddComponent<SphereCollider>();
		h.transform.position = new Vector3(0, 0, 2);
		var e = new GameObject { tag = "Enemy" };
		var m = e.AddComponent<EnemyMovement>();
		e.AddComponent<SphereCollider>();
		e.transform.position = new Vector3(0, 0, 2.5f);
		// Aiko's radius 2 reaches the hitodama 2 away and the enemy's sphere meets it 0.5 away, so
		// both enter its trigger, yet only the enemy is retargeted, with a 10 s leash, and its tag
		// becomes Untagged while Aiko keeps hers.
		Host.Frame(1);
		Assert.Same(h.transform, m.currentTarget);
		Assert.Equal(10, m.leashTime);
		Assert.Equal("Untagged", e.tag);
		Assert.Equal("Aiko", aiko.tag);
	}

	[Fact]
	public void HitodamaFloatsThroughItsCycles()
	{
		var h = new GameObject().AddComponent<HitodamaMovement>();
		h.LRSpeed = h.UDSpeed = 1;
		h.LRCycleLength = 4;
		h.UDCycleLength = 2;
		// Assert.Equal compares the Vector3 fields exactly, with no tolerance, so these halves
		// must come out exact after each 0.5 s frame.
		float[] z = { 0.5f, 0.5f, 0.5f, 0, -0.5f, -0.5f, -0.5f, -0.5f, -0.5f, 0 }, y = { 0.5f, 0, -0.5f, -1, -1.5f, -1, -1.5f, -2, -2.5f, -3 };
		for (int i = 0; i < 10; i++)
		{
			Host.Frame(0.5f);
			Assert.Equal(new Vector3(0, y[i], z[i]), h.transform.position);
		}
	}

	[Fact]
	public void EnemyHitsAikoForItsHealthAndVanishes()
	{
		var aiko = new GameObject { tag = "Aiko" };
		var p = aiko.AddComponent<PlayerHealth>();
		aiko.AddComponent<SphereCollider>();
		var e = new GameObject();
		e.AddComponent<EnemyHealth>().TakeDamage(30, Vector3.up);
		e.AddComponent<EnemyAttack>();
		e.AddComponent<SphereCollider>();
		// The bare sphere overlaps the enemy 3 away from Aiko, so the enemy's first trigger entry
		// is with an object lacking PlayerHealth, which must leave Aiko at 100.
		e.transform.position = new GameObject().AddComponent<SphereCollider>().transform.position = new Vector3(0, 0, 3);
		Host.Frame(1);
		Assert.Equal(100, p.currentHealth);
		Assert.Contains(e, Host.scene);
		e.transform.position = aiko.transform.position;
		// On Aiko, the enemy deals the 70 it has left after taking 30, bringing her from 100 to
		// 30, and is removed at that frame's end.
		Host.Frame(1);
		Assert.Equal(30, p.currentHealth);
		Assert.DoesNotContain(e, Host.scene);
	}

	[Fact]
	public void EnemyShrinksAndDiesAtTwenty()
	{
		var e = new GameObject();
		var h = e.AddComponent<EnemyHealth>();
		h.TakeDamage(30, Vector3.up);
		// Scale follows the health left: 70 after 30 damage.
		Assert.Equal(new Vector3(70, 70, 70), e.transform.localScale);
		Host.Frame(1);
		Assert.Contains(e, Host.scene);
		h.TakeDamage(50, Vector3.up);
		h.TakeDamage(5, Vector3.up);
		Assert.Equal(20, h.currentHealth);
		// After the further 50 and 5, health reads 20, and this Frame takes the enemy out of the
		// scene.
		Host.Frame(1);
		Assert.DoesNotContain(e, Host.scene);
	}
}
