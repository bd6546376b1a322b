/*
 * Plays stage scenes with their pickups, traps, enemies, warps and goals against the Player body,
 * and checks the run state these change in PlayerStatus and PublicFlg. Each case builds a stage
 * through Scenes.Stage or the title scene and adds the component under test with Make, along with
 * its prefab or target points. It runs one frame, then calls Touch or sends messages. The shared
 * helper checks how a stage ends: jumping no longer works, and a level loads three seconds later.
 */
using UnityEngine;
using Xunit;

public class StageTests : SceneTest
{
	/// <summary>
	/// Looked up again on every read, since each case builds its own scene.
	/// </summary>
	static Rigidbody Body => GameObject.FindWithTag("Player").rigidbody;

	/// <summary>A Jump press no longer lifts the body, and the level loads 3 s after the stage ended.</summary>
	static void LosesControlThenLoadsAfterThreeSeconds(string level)
	{
		// Called right after the stage ends, so the times count from that moment: 0.1 + 2.8 = 2.9
		// s loads nothing, and the next frame, at 3.0 s, loads the level.
		Input.PressButton("Jump");
		Run(0.1f);
		Assert.Equal(0, Body.velocity.y);
		Run(2.8f);
		Assert.Null(Application.loadedLevelName);
		Run(0.1f);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void TitleStartsANewRunAndAStageRecordsItsName()
	{
		// Every total and both route flags get non-default values, so the Title scene's reset to
		// zero and false is visible.
		PublicFlg.allScore = PublicFlg.allLife = PublicFlg.allKey = PublicFlg.getLoPoint = PublicFlg.stageNum = 3;
		PublicFlg.heven = PublicFlg.hell = true;
		Scenes.Build("Title");
		Run(0.1f);
		Assert.Equal(0, PublicFlg.allScore + PublicFlg.allLife + PublicFlg.allKey + PublicFlg.getLoPoint + PublicFlg.stageNum);
		Assert.False(PublicFlg.heven || PublicFlg.hell);
		Assert.Equal("OP", PublicFlg.inStage);

		// A StageCheck writes its thisStage into PublicFlg.inStage within one frame, replacing the
		// OP that Title set.
		Make<StageCheck>("StageCheck").thisStage = "hell02";
		Run(0.1f);
		Assert.Equal("hell02", PublicFlg.inStage);
	}

	[Fact]
	public void PlayerStatusCountsAndHidesALifeAHitThenReloadsTheStage()
	{
		Scenes.Stage("hell01");
		Run(0.1f);
		Assert.Equal(1, PublicFlg.stageNum);
		GameObject my = Find("my");
		// Each message adds its amount: score 2, key 1, event key 1.
		my.SendMessage("CatchCoin", 2);
		my.SendMessage("GetKey", 1);
		my.SendMessage("GetEventKey", 1);
		Assert.Equal((2, 1, 1), (PlayerStatus.score, PlayerStatus.key, PlayerStatus.eventkey));

		// Life starts at 2, and the icons hide from Life03 downward, one per point of damage. The
		// game-over text stays hidden until the third hit takes life to −1.
		foreach (string life in new[] { "Life03", "Life02", "Life01" })
		{
			Assert.False(Shown("gameovertext"));
			Assert.True(Shown(life));
			my.SendMessage("AddDamage", 1);
			Assert.False(Shown(life));
		}
		Assert.True(Shown("gameovertext"));
		// hell01 ends by reloading its own level, Stage_jigoku01.
		LosesControlThenLoadsAfterThreeSeconds("Stage_jigoku01");
	}

	[Theory]
	[InlineData("nomal01", "Stage03", false)]
	[InlineData("heven01", "Stage_heven01", false)]
	[InlineData("heven02", "Stage_heven02", true)]
	[InlineData("heven03", "Stage_heven03", true)]
	[InlineData("hell01", "Stage_jigoku01", false)]
	[InlineData("hell02", "Stage_jigoku02", false)]
	[InlineData("hell03", "Stage_jigoku03", false)]
	[InlineData("oshioki", "Title", false)]
	public void ThreeDamageTrapEndsTheRunAndReloadsTheStageThatInStageNamesTakingBackALoOfTheTry(string stage, string level, bool takesLo)
	{
		// Two Lo points are held before the try. On heven02 and heven03 one more is picked up, so
		// the count reads 3 after the trap and drops back to 2 once the stage reloads.
		PublicFlg.getLoPoint = 2;
		Scenes.Stage(stage);
		Trap02 trap = Make<Trap02>("trap02");
		GetLo lo = Make<GetLo>("lo");
		lo.itemgetPrefab = Prefab("itemget");
		Run(0.1f);
		if (takesLo)
			Touch(lo);
		// One touch hides Life01, which in the life case only the third point of damage hides.
		// oshioki loads Title instead of a stage.
		Touch(trap);
		Assert.False(Shown("Life01"));
		Assert.Equal(takesLo ? 3 : 2, PublicFlg.getLoPoint);
		Run(3);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(2, PublicFlg.getLoPoint);
	}

	[Fact]
	public void HudShowsTheScoreAndKeys()
	{
		Scenes.Stage("nomal01");
		Run(0.1f);
		// Values set directly on PlayerStatus show on the HUD after one more frame.
		PlayerStatus.score = 7;
		PlayerStatus.key = 3;
		Run(0.1f);
		Assert.Equal("7", Find("Score").guiText.text);
		Assert.Equal("3", Find("Key").guiText.text);
	}

	[Fact]
	public void PickupsCountSpawnTheirEffectAndGoAway()
	{
		Scenes.Stage("heven03");
		GameObject effect = Prefab("itemget");
		Make<Coin>("coin").itemgetPrefab = effect;
		Make<GetKeyItem>("key").itemgetPrefab = effect;
		Make<GetEventKeyItem>("eventkey").itemgetPrefab = effect;
		Make<GetLo>("lo").itemgetPrefab = effect;
		Run(0.1f);
		foreach (string pickup in new[] { "coin", "key", "eventkey", "lo" })
			Touch(Find(pickup).transform);
		Run(0.1f);
		Assert.Equal((1, 1, 1, 1), (PlayerStatus.score, PlayerStatus.key, PlayerStatus.eventkey, PublicFlg.getLoPoint));
		// The four pickups each add one to their count and each spawn one effect clone, yet only a
		// single SE03 plays on the Controller. All four pickups are gone after the frame.
		Assert.Equal(new[] { "SE03" }, Sounds("Controller"));
		Assert.Equal(4, Count("itemget(Clone)"));
		Assert.Null(Find("coin") ?? Find("key") ?? Find("eventkey") ?? Find("lo"));
	}

	[Theory]
	[InlineData(1, false)]
	[InlineData(2, true)]
	public void LoDesStaysOnlyFromTwoLoPoints(int points, bool stays)
	{
		// One Lo point removes the LoDes object within a frame; two keep it.
		PublicFlg.getLoPoint = points;
		Make<LoDes>("lo");
		Run(0.1f);
		Assert.Equal(stays, Find("lo") != null);
	}

	[Fact]
	public void JumpLiftsTheBodyAndPlaysTheJumpClipUntilClearActTakesControl()
	{
		Scenes.Stage("nomal01");
		Run(0.1f);
		Animation chara = Find("chara01").animation;
		// With Horizontal at 1 and Jump pressed, one 0.1 s frame lifts the body and moves it to x
		// 0.5.
		Input.SetAxis("Horizontal", 1);
		Input.PressButton("Jump");
		Run(0.1f);
		Assert.Equal("jump", chara.clip);
		Assert.True(Body.transform.position.y > 0);
		Assert.Equal(0.5f, Body.transform.position.x, 3);

		// The clip is cleared so that any clip played after clearAct would show. After clearAct, a
		// Jump press changes neither velocity nor x.
		chara.clip = null;
		Body.SendMessage("clearAct");
		Vector3 velocity = Body.velocity;
		float x = Body.transform.position.x;
		Input.PressButton("Jump");
		Run(0.1f);
		Assert.Null(chara.clip);
		Assert.Equal(velocity, Body.velocity);
		Assert.Equal(x, Body.transform.position.x);
	}

	[Fact]
	public void TrapsBounceAndLaunchTheBodyWithTheHighJumpSound()
	{
		Scenes.Stage("nomal01");
		TrapShot shot = Make<TrapShot>("shot");
		shot.shotPower = new Vector3(2, 10, 0);
		TrapDamage trap = Make<TrapDamage>("trap");
		Run(0.1f);
		// TrapDamage takes one life and sets the velocity to (0, 3, 0); TrapShot then adds its
		// shotPower, so (0, 3, 0) + (2, 10, 0) = (2, 13, 0).
		Touch(trap);
		Assert.Equal(1, PlayerStatus.life);
		Assert.Equal(new Vector3(0, 3, 0), Body.velocity);

		Touch(shot);
		Assert.Equal(new Vector3(2, 13, 0), Body.velocity);
		Assert.Equal("jump", Find("chara01").animation.clip);
		Assert.Equal(new[] { "hiJumpSE" }, Sounds("my"));
	}

	[Fact]
	public void DamagePlaysTheDamageClipAndFlashesTheBodyRedForAMoment()
	{
		Scenes.Stage("nomal01");
		Run(0.1f);
		Material body = Find("playerBody").renderer.material;
		Color original = body.color;
		Find("my").SendMessage("AddDamage", 1);
		// The flash is red with no green after 0.1 s, and the original color is back by 0.4 s.
		Run(0.1f);
		Assert.Equal("damage", Find("chara01").animation.clip);
		Assert.True(body.color.r > 0 && body.color.g == 0);
		Run(0.3f);
		Assert.Equal(original, body.color);
	}

	[Fact]
	public void TrapsDamageThePlayerAndSendTheBodyBack()
	{
		Scenes.Stage("nomal01");
		GameObject my = Find("my");
		// The attacker reacts to the collider of my, not of the Player body: the Touch leaves life
		// at 2, while the direct message takes it to 1.
		my.AddComponent<Collider>();
		// Trap returns the body to this Respawn-tagged point at y 1; the pit sends it to its
		// warpPoint at x 5.
		Point("start", new Vector3(0, 1, 0), "Respawn");
		Attacker attacker = Make<Attacker>("attacker");
		Trap trap = Make<Trap>("trap");
		Trap03 pit = Make<Trap03>("pit");
		pit.warpPoint = Point("pitExit", new Vector3(5, 0, 0));
		Run(0.1f);
		Transform body = Body.transform;
		Touch(attacker);
		Assert.Equal(2, PlayerStatus.life);
		attacker.SendMessage("OnTriggerEnter", my.GetComponent<Collider>());
		Assert.Equal(1, PlayerStatus.life);

		Touch(trap);
		// Each trap also takes one life, down to 0 and then to −1.
		Assert.Equal((0, 1f), (PlayerStatus.life, body.position.y));
		Touch(pit);
		Assert.Equal((-1, 5f), (PlayerStatus.life, body.position.x));
	}

	[Fact]
	public void EnemyAttackSpawnsAOneSecondHitbox()
	{
		Scenes.Stage("nomal01");
		GameObject hitbox = Prefab("hitbox");
		hitbox.AddComponent<EnemyAttack01>();
		KeruAttackArea area = Make<KeruAttackArea>("area");
		area.attackObj = hitbox;
		area.pointObj = Point("mouth", new Vector3(0, 0, 2));
		area.enemyObj = Make<Animation>("keru").gameObject;
		Run(0.1f);
		Touch(area);
		Assert.Equal("attack", area.enemyObj.animation.clip);
		// The hitbox appears later than 0.5 s but by 0.7 s after the touch, at the mouth point's z
		// of 2.
		Run(0.4f);
		Assert.Null(Find("hitbox(Clone)"));
		Run(0.2f);
		GameObject clone = Find("hitbox(Clone)");
		Assert.Equal(2, clone.transform.position.z);

		// Hitting the hitbox takes a life and sets vertical velocity 3, as the other damage does;
		// the clone is gone within one more second.
		Touch(clone.transform);
		Assert.Equal(1, PlayerStatus.life);
		Assert.Equal(3, Body.velocity.y);
		Run(1);
		Assert.Null(Find("hitbox(Clone)"));
	}

	[Fact]
	public void AShotIsPushedTowardThePlayerAndRemovedLater()
	{
		Scenes.Stage("nomal01");
		Rigidbody shot = Make<Rigidbody>("shot");
		shot.gameObject.AddComponent<ShrtMoveController>();
		shot.transform.position = new Vector3(0, 0, -4);
		// The shot stays still for the first second, then has velocity z 8 by 1.1 s, moving from z
		// −4 toward the body; it is removed by 4.1 s.
		Run(1);
		Assert.Equal(Vector3.zero, shot.velocity);
		Run(0.1f);
		Assert.Equal(8, shot.velocity.z, 3);
		Run(3);
		Assert.Null(Find("shot"));
	}

	[Fact]
	public void WarpsMoveTheBodyToTheirPoint()
	{
		Scenes.Stage("nomal01");
		Point("exit", new Vector3(3, 0, 0), "exitTag");
		warp byTag = Make<warp>("warp");
		// warp takes a tag name and finds its exit by that tag; warp02 takes the exit object
		// itself.
		byTag.warpPoint = "exitTag";
		warp02 byObject = Make<warp02>("warp02");
		byObject.warpPoint = Point("exit02", new Vector3(0, 0, 7));
		Run(0.1f);
		Touch(byTag);
		Assert.Equal(3, Body.transform.position.x);
		Touch(byObject);
		Assert.Equal(7, Body.transform.position.z);
	}

	[Fact]
	public void GoalOpensWithFiveKeysStopsThePlayerAndLoadsTheResults()
	{
		Scenes.Stage("hell01");
		GoalAct goal = Make<Animation>("goal").gameObject.AddComponent<GoalAct>();
		goal.cource = "hell";
		Run(0.1f);
		// Four keys leave the goal shut and the clear text hidden. The fifth key opens the goal,
		// plays open and sets the hell route flags from cource.
		PlayerStatus.key = 4;
		Touch(goal);
		Assert.False(Shown("cleartext"));

		PlayerStatus.key = 5;
		Touch(goal);
		Assert.True(Shown("cleartext"));
		Assert.Equal("open", goal.animation.clip);
		Assert.True(PublicFlg.hell && !PublicFlg.heven);
		LosesControlThenLoadsAfterThreeSeconds("Goal01");
	}

	[Fact]
	public void SecondGoalOpensOnATouchAndLoadsTheResults()
	{
		Scenes.Stage("heven02");
		GoalAct02 goal = Make<Animation>("goal").gameObject.AddComponent<GoalAct02>();
		goal.cource = "heven";
		// GoalAct02 needs no keys; the key count is still 0 from the constructor.
		Run(0.1f);
		Touch(goal);
		Assert.True(Shown("cleartext"));
		Assert.True(PublicFlg.heven && !PublicFlg.hell);
		Run(3);
		Assert.Equal("Goal01", Application.loadedLevelName);
	}

	[Fact]
	public void SceneSoundsPlayOneClipPerMessage()
	{
		Scenes.Stage("nomal01");
		// seAct01 to seAct05 each play the matching clip, SE01 to SE05, in call order.
		for (int i = 1; i <= 5; i++)
			Find("Controller").SendMessage("seAct0" + i);
		Assert.Equal(new[] { "SE01", "SE02", "SE03", "SE04", "SE05" }, Sounds("Controller"));
	}
}
