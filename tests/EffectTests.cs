/*
 * Checks the effect scripts on bare objects. Each test makes the objects with Make or Prefab and
 * runs frames for some seconds with Run. It then reads back positions, rotations, emission and
 * which objects are left.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
	[Fact]
	public void GeneratorSpawnsItemsOrEnemiesOnTheCircleEverySecondOrSo()
	{
		Generator generator = Make<Generator>("generator");
		generator.itemPrefab = Prefab("item");
		generator.enemyPrefab = Prefab("enemy");
		Run(10);
		Transform[] spawned = GameObject.FindObjectsOfType<Transform>().Where(t => t.gameObject.name != "generator").ToArray();
		// The wide range allows for uneven gaps between spawns over the ten seconds.
		Assert.InRange(spawned.Length, 7, 21);
		Assert.All(spawned, t =>
		{
			Assert.Contains(t.gameObject.name, new[] { "item(Clone)", "enemy(Clone)" });
			// This is the distance from the y axis, so every clone sits on a circle of radius 5.5
			// at a height of 1.1.
			Assert.Equal(5.5f, (float)System.Math.Sqrt(t.position.x * t.position.x + t.position.z * t.position.z), 3);
			Assert.Equal(1.1f, t.position.y, 3);
		});
	}

	[Fact]
	public void EffectsRemoveThemselvesOnceSpent()
	{
		GameObject burst = Make<CFX_AutoDestructShuriken>("burst").gameObject;
		CFX_AutoDestructShuriken fade = Make<CFX_AutoDestructShuriken>("fade");
		fade.OnlyDeactivate = true;
		GameObject holder = Make<CFX_AutodestructWhenNoChildren>("holder").gameObject;
		GameObject spark = new GameObject("spark");
		spark.transform.parent = holder.transform;
		// At 0.5 seconds the effect is still running. By 1.5 seconds burst is gone, while fade,
		// set to OnlyDeactivate, is only switched off.
		Run(0.5f);
		Assert.NotNull(Find("burst"));
		Run(1);
		Assert.Null(Find("burst"));
		Assert.False(fade.gameObject.activeSelf);

		Assert.NotNull(Find("holder"));
		GameObject.Destroy(spark);
		Run(0.2f);
		Assert.Null(Find("holder"));
	}

	[Fact]
	public void EffectsTurnAndMove()
	{
		CFX_AutoRotate spin = Make<CFX_AutoRotate>("spin");
		spin.rotation = new Vector3(0, 90, 0);
		CFX_Demo_RandomDir random = Make<CFX_Demo_RandomDir>("random");
		CFX_Demo_RandomDirectionTranslate mover = Make<CFX_Demo_RandomDirectionTranslate>("mover");
		CFX_Demo_RotateCamera orbit = Make<CFX_Demo_RotateCamera>("orbit");
		orbit.rotationCenter = Point("center", Vector3.zero).transform;
		orbit.transform.position = new Vector3(0, 0, 10);
		Run(1);
		// Turning 90 degrees a second about y for one second carries forward (0, 0, 1) to (1, 0,
		// 0).
		Assert.Equal(1, (spin.transform.rotation * Vector3.forward).x, 3);
		Assert.NotEqual(Quaternion.identity, random.transform.rotation);
		Assert.True(mover.transform.position.z > 0);
		Assert.Equal((0f, 0f), (mover.transform.position.x, mover.transform.position.y));
		// The camera moves from 10 off the centre to x 5, z 8.660, which is 10·sin 30° and 10·cos
		// 30°: thirty degrees in one second.
		Assert.Equal(5, orbit.transform.position.x, 3);
		Assert.Equal(8.660f, orbit.transform.position.z, 3);
	}

	[Fact]
	public void ThreadFixHoldsEmissionOffForAFrameThenReplaysTheSystems()
	{
		GameObject effect = new GameObject("effect");
		ParticleSystem system = Make<ParticleSystem>("system");
		system.transform.parent = effect.transform;
		Run(1.5f);
		effect.AddComponent<CFX_ShurikenThreadFix>();
		// The system lives one second from its creation, so it is spent after 1.5 seconds. Adding
		// the fix turns emission off at once.
		Assert.False(system.enableEmission);
		Assert.False(system.IsAlive(true));
		Run(0.1f);
		Assert.True(system.enableEmission);
		Assert.True(effect.GetComponent<Transform>().GetComponentsInChildren<ParticleSystem>().Single().IsAlive(true));
	}
}
