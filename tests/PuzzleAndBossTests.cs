/*
 * Plays the switch puzzle and both bosses on a stage built by Scenes.Stage, touching switches and
 * blocks as the player and moving time on with Run. Switches fills each switch's obj with a light
 * that has an Animation, and sets swNum where the type has one. It does this by reflection, so one
 * helper serves both SwitchEvent and SwitchEvent02, and Light reads the light back the same way.
 * Several checks read static counters such as PlayerStatus.life, BossGard02.HP and
 * SeondKeys.keyNum.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PuzzleAndBossTests : SceneTest
{
	/// <summary>Switches with their lights, each touch of which reaches the receiver's flgOn.</summary>
	static T[] Switches<T>(string name) where T : MonoBehaviour
	{
		return Enumerable.Range(1, 4).Select(i =>
		{
			T sw = Make<T>(name + "0" + i);
			typeof(T).GetField("obj").SetValue(sw, Make<Animation>("light" + name + i).gameObject);
			typeof(T).GetField("swNum")?.SetValue(sw, i);
			return sw;
		}).ToArray();
	}

	static Animation Light(Component sw) => ((GameObject)sw.GetType().GetField("obj").GetValue(sw)).animation;

	/// <summary>
	/// There are two right orders, each moving its own warp point onto point01 (x 1) or point02 (x
	/// 2), and one wrong order that moves nothing.
	/// </summary>
	[Theory]
	[InlineData(new[] { 1, 2, 3, 4 }, "warpPoint03", 1f)]
	[InlineData(new[] { 4, 1, 2, 3 }, "warpPoint01", 2f)]
	[InlineData(new[] { 2, 1, 3, 4 }, null, 0f)]
	public void SwitchesInTheRightOrderMoveAWarpPointThenReset(int[] order, string moved, float x)
	{
		Scenes.Stage("nomal01");
		SeondKeys keys = Find("Controller").AddComponent<SeondKeys>();
		keys.point01 = Point("point01", new Vector3(1, 0, 0));
		keys.point02 = Point("point02", new Vector3(2, 0, 0));
		Point("warpPoint01", Vector3.zero);
		Point("warpPoint03", Vector3.zero);
		SwitchEvent[] switches = Switches<SwitchEvent>("switch");
		keys.switch01 = switches[0].gameObject;
		keys.switch02 = switches[1].gameObject;
		keys.switch03 = switches[2].gameObject;
		keys.switch04 = switches[3].gameObject;
		Run(0.1f);

		foreach (int i in order)
			Touch(switches[i - 1]);
		Assert.All(switches, sw => Assert.Equal("Action01", Light(sw).clip));
		// Each touch plays one sound, which makes four; a solved order adds SE02, for five.
		Assert.Equal(moved == null ? 4 : 5, Sounds("Controller").Count);
		Assert.Equal(moved == null ? 0 : 1, Sounds("Controller").Count(clip => clip == "SE02"));
		foreach (string point in new[] { "warpPoint01", "warpPoint03" })
			Assert.Equal(point == moved ? x : 0, Find(point).transform.position.x);

		Run(2);
		Assert.All(switches, sw => Assert.Equal("idel", Light(sw).clip));
		Assert.Equal(1, SeondKeys.keyNum);
	}

	[Fact]
	public void BossStrikesOnItsTimerUnlessThePlayerIsSheltered()
	{
		Scenes.Stage("nomal01");
		GameObject effect = Prefab("effect");
		effect.AddComponent<BossEffect>();
		BossAction boss = Make<Animation>("boss").gameObject.AddComponent<BossAction>();
		boss.effPoint = Point("effPoint", new Vector3(0, 2, 0));
		boss.effObj = effect;
		BlockObject block = Make<BlockObject>("block");
		Run(0.1f);
		Make<BossGard>("gard");
		PlayerStatus.key = 4;
		Run(5);
		Assert.Equal(0, PlayerStatus.key);
		Assert.Equal("motion", boss.animation.clip);

		Run(4);
		Assert.Equal(1, PlayerStatus.life);
		Assert.Equal(2, Find("effect(Clone)").transform.position.y);
		Run(1.1f);
		Assert.Equal(0, Count("effect(Clone)"));
		Run(1);
		Assert.Equal("idea", boss.animation.clip);

		// Touching the block shelters the player. The next strike still spawns its effect but
		// costs no life, and only after OnTriggerExit does a strike bring life down to 0.
		Touch(block);
		Run(9);
		Assert.Equal(1, PlayerStatus.life);
		Assert.Equal(1, Count("effect(Clone)"));
		block.SendMessage("OnTriggerExit", GameObject.FindWithTag("Player").GetComponent<Collider>());
		Run(11);
		Assert.Equal(0, PlayerStatus.life);
	}

	/// <summary>The second boss's stage: rin01 with BossGard02 and GoalAct02, its four switches and the boss.</summary>
	static BossAction02 SecondBossStage(out SwitchEvent02[] switches)
	{
		Scenes.Stage("heven03");
		GameObject rin = Make<Animation>("rin01").gameObject;
		BossGard02 gard = rin.AddComponent<BossGard02>();
		rin.AddComponent<GoalAct02>();
		gard.damageObj = Prefab("hit");
		switches = Switches<SwitchEvent02>("switch");
		gard.swObj01 = switches[0].gameObject;
		gard.swObj02 = switches[1].gameObject;
		gard.swObj03 = switches[2].gameObject;
		gard.swObj04 = switches[3].gameObject;
		GameObject effect = Prefab("effect");
		effect.AddComponent<BossEffect02>();
		BossAction02 boss = Make<Animation>("boss").gameObject.AddComponent<BossAction02>();
		boss.effPoint = Point("effPoint", Vector3.zero);
		boss.effObj = effect;
		Make<BossCommentOut>("bossComment").moment = 1;
		return boss;
	}

	[Fact]
	public void FourSwitchesCostTheSecondBossHPUntilItsClearLoadsTheResults()
	{
		BossAction02 boss = SecondBossStage(out SwitchEvent02[] switches);
		Run(0.1f);
		// bossComment, set to a moment of 1, is gone after a little over a second.
		Run(1.1f);
		Assert.Null(Find("bossComment"));

		// The first strike comes about eight seconds in, with SE04 as the only sound so far.
		Run(6.9f);
		Assert.Equal("motion", boss.animation.clip);
		Assert.Equal(new[] { "SE04" }, Sounds("Controller"));
		Run(2);
		Assert.Equal(1, PlayerStatus.life);
		Assert.Equal(1, Count("effect(Clone)"));
		Run(1.1f);
		Assert.Equal(0, Count("effect(Clone)"));

		// Each round touches all four switches and waits 2.1 seconds. HP falls from 3 to 2, 1 and
		// 0, while the hit clones grow to 1, 2 and 3.
		for (int hp = 2; hp >= 0; hp--)
		{
			Assert.False(Shown("cleartext"));
			foreach (SwitchEvent02 sw in switches)
				Touch(sw);
			Assert.All(switches, sw => Assert.Equal("Action01", Light(sw).clip));
			Run(2.1f);
			Assert.Equal(hp, BossGard02.HP);
			Assert.Equal(3 - hp, Count("hit(Clone)"));
			if (hp > 0)
				Assert.All(switches, sw => Assert.Equal("idel", Light(sw).clip));
		}
		// Three rounds give three SE05. The clear then shows cleartext, sets PublicFlg.heven and,
		// three seconds later, loads Goal01.
		Assert.Equal(3, Sounds("Controller").Count(clip => clip == "SE05"));
		Assert.True(Shown("cleartext"));
		Assert.True(PublicFlg.heven);
		Run(3);
		Assert.Equal("Goal01", Application.loadedLevelName);

		// The stage played again starts with the boss at full HP and no switch counted.
		Engine.LevelLoaded = level => boss = SecondBossStage(out switches);
		Application.LoadLevel("Stage_heven03");
		Run(0.2f);
		Touch(switches[0]);
		// One switch alone leaves HP alone: the boss strikes again, and HP is back to the full 3
		// from the 0 it ended at.
		Run(8.1f);
		Assert.Equal("motion", boss.animation.clip);
		Assert.Equal(3, BossGard02.HP);
	}
}
