/*
 * Checks the talkers of a stage: touching one shows a speech bubble with its comment clip, and the
 * bubble is hidden again 1.1 s later. Which bubble, texture, handed item or next level appears
 * depends on PlayerStatus, PublicFlg and how often the talker was touched. Bubbles and key item
 * points are made before the first frame runs. Each ShowsAndHides call waits out the clip before
 * the next touch.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TalkTests : SceneTest
{
	/// <summary>
	/// By reflection, a talker's public comObj01 gets a bubble named after the talker plus com, and
	/// tex01 gets the texture. GetField gives null for a type without such a field, and ?. then
	/// skips the assignment.
	/// </summary>
	static T Talker<T>(string name, Texture texture = null) where T : MonoBehaviour
	{
		T talker = Make<T>(name);
		typeof(T).GetField("comObj01")?.SetValue(talker, Bubble(name + "com"));
		typeof(T).GetField("tex01")?.SetValue(talker, texture);
		return talker;
	}

	[Fact]
	public void SpeechBubblesShowOnATouchAndHideWhenTheirClipEnds()
	{
		Scenes.Stage("nomal01");
		foreach (string name in new[] { "rencom01", "rencom02", "rincom01", "rincom02", "rincom03", "tobiracom01", "hevencom01" })
			Bubble(name);
		CommentAct comment = Make<CommentAct>("comment");
		RenComment ren = Make<RenComment>("ren");
		RinComment rin = Make<RinComment>("rin");
		TobiraComment door = Make<TobiraComment>("door");
		TobiraComment02 door02 = Make<TobiraComment02>("door02");
		OneComment one = Talker<OneComment>("one");
		OniComment oni = Talker<OniComment>("oni");
		MetaComment meta = Talker<MetaComment>("meta");
		Run(0.1f);
		// CommentAct and RenComment both use rencom01.
		ShowsAndHides(comment, Find("rencom01"));
		ShowsAndHides(ren, Find("rencom01"));
		ShowsAndHides(rin, Find("rincom01"));
		ShowsAndHides(door, Find("tobiracom01"));
		ShowsAndHides(door02, Find("hevencom01"));
		ShowsAndHides(one, one.comObj01);
		ShowsAndHides(oni, oni.comObj01);
		ShowsAndHides(meta, meta.comObj01);
		ShowsAndHides(one, one.comObj01);
		// The first talk with One, Oni and Meta hands an event key; a second talk with One hands none.
		Assert.Equal(3, PlayerStatus.eventkey);
	}

	[Fact]
	public void BubblesFollowTheKeysAndTheVisits()
	{
		Scenes.Stage("nomal01");
		foreach (string name in new[] { "rencom01", "rencom02", "rincom01", "rincom02", "rincom03", "tobiracom01" })
			Bubble(name);
		RenComment ren = Make<RenComment>("ren");
		RinComment rin = Make<RinComment>("rin");
		TobiraComment door = Make<TobiraComment>("door");
		Texture[] textures = Enumerable.Range(1, 4).Select(i => new Texture { name = "tex0" + i }).ToArray();
		MetaComment meta = Talker<MetaComment>("meta", textures[0]);
		meta.tex02 = textures[1];
		meta.tex03 = textures[2];
		meta.tex04 = textures[3];
		Run(0.1f);

		// With five keys, Ren switches to rencom02 and the door talker shows nothing.
		PlayerStatus.key = 5;
		ShowsAndHides(ren, Find("rencom02"));
		Touch(door);
		Assert.False(Find("tobiracom01").renderer.enabled);

		// Rin repeats rincom01 for five visits and moves on to rincom02 at the sixth.
		for (int visit = 1; visit <= 5; visit++)
			ShowsAndHides(rin, Find("rincom01"));
		ShowsAndHides(rin, Find("rincom02"));

		// Four talks with Meta set the bubble texture to tex01 through tex04 in turn, yet hand
		// over only one event key.
		foreach (Texture texture in textures)
		{
			ShowsAndHides(meta, meta.comObj01);
			Assert.Same(texture, meta.comObj01.renderer.material.mainTexture);
		}
		Assert.Equal(1, PlayerStatus.eventkey);
	}

	[Fact]
	public void TalksHandOverTheirItemOnceAtTheKeyItemPoint()
	{
		Scenes.Stage("nomal01");
		GameObject item = Prefab("item");
		foreach (string name in new[] { "mobcom01", "mobcom02", "mobcom03", "mobcom04", "mob03com01", "mob03com02", "mob03com03" })
			Bubble(name);
		for (int i = 1; i <= 3; i++)
			Point("keyitem0" + i, new Vector3(i, 0, 0));
		MobComment mob = Make<MobComment>("mob");
		Mob03Comment mob03 = Make<Mob03Comment>("mob03");
		Oni02Comment oni02 = Talker<Oni02Comment>("oni02");
		Oni03Comment oni03 = Talker<Oni03Comment>("oni03");
		mob.itemgetPrefab = mob03.itemgetPrefab = oni02.itemgetPrefab = oni03.itemgetPrefab = item;
		Run(0.1f);
		// The thresholds are set after the first frame; each talker is then touched twice, 1.1 s
		// apart.
		PlayerStatus.score = 100;
		PlayerStatus.eventkey = 2;
		SeondKeys.keyNum = 2;

		foreach (MonoBehaviour talker in new MonoBehaviour[] { mob, mob03, oni02, oni03 })
		{
			Touch(talker);
			Run(1.1f);
			Touch(talker);
			Run(1.1f);
		}
		// Eight touches give four items, at x 1, 2, 2 and 3, so two come at keyitem02; only one
		// SE04 plays.
		Assert.Equal(new float[] { 1, 2, 2, 3 }, GameObject.FindObjectsOfType<Transform>()
			.Where(t => t.gameObject.name == "item(Clone)").Select(t => t.position.x).OrderBy(x => x));
		Assert.Equal(new[] { "SE04" }, Sounds("Controller"));
	}

	[Fact]
	public void MobTalksInOrderAndHandsTheItemOnceTheScoreReaches100()
	{
		Scenes.Stage("nomal01");
		for (int i = 1; i <= 4; i++)
			Bubble("mobcom0" + i);
		Point("keyitem01", Vector3.zero);
		MobComment mob = Make<MobComment>("mob");
		mob.itemgetPrefab = Prefab("item");
		Run(0.1f);
		// Below a score of 100, Mob shows mobcom01 and then stays on mobcom02 with no item. From
		// 100 it shows mobcom03, then stays on mobcom04, and hands over one item in all.
		ShowsAndHides(mob, Find("mobcom01"));
		ShowsAndHides(mob, Find("mobcom02"));
		ShowsAndHides(mob, Find("mobcom02"));
		Assert.Equal(0, Count("item(Clone)"));

		PlayerStatus.score = 100;
		ShowsAndHides(mob, Find("mobcom03"));
		ShowsAndHides(mob, Find("mobcom04"));
		ShowsAndHides(mob, Find("mobcom04"));
		Assert.Equal(1, Count("item(Clone)"));
	}

	[Fact]
	public void RinsTalkTakesTheRunToHeavenAfterFourSeconds()
	{
		Scenes.Stage("nomal01");
		RinComment02 rin = Talker<RinComment02>("rin02");
		Run(0.1f);
		// The hell flag is set here so that the talk's switch to heven with hell cleared can be
		// seen. The load comes at 4.0 s, not 3.9 s.
		PublicFlg.hell = true;
		Touch(rin);
		Assert.True(rin.comObj01.renderer.enabled);
		Run(3.9f);
		Assert.Null(Application.loadedLevelName);
		Run(0.1f);
		Assert.Equal("Stage_heven01", Application.loadedLevelName);
		Assert.True(PublicFlg.heven && !PublicFlg.hell);
	}

	[Fact]
	public void RinsEndTalkLoadsThePunishmentStageAfterThreeSeconds()
	{
		Scenes.Stage("nomal01");
		rinendcomment rin = Make<rinendcomment>("rinend");
		Run(0.1f);
		Touch(rin);
		// StageOsioki loads 3.0 s after the touch, not at 2.9 s.
		Run(2.9f);
		Assert.Null(Application.loadedLevelName);
		Run(0.1f);
		Assert.Equal("StageOsioki", Application.loadedLevelName);
	}
}
