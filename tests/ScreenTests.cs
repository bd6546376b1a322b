/*
 * Drives the title, opening, results, cut-scene and ending scenes frame by frame and checks which
 * level each one loads and when. Every case starts from the reset statics of SceneTest and sets
 * run globals such as PublicFlg and PlayerStatus. It then builds a scene and alternates Run or
 * single frames with key, mouse or joystick presses. Last, it asserts on shown textures, played
 * clips and Application.loadedLevelName.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
	[Fact]
	public void TitleLoadsItsSceneOnSpaceAndNothingWithoutAPress()
	{
		Scenes.Build("Title");
		// A full second with no input loads nothing; only the Space press below loads OP, within
		// one frame.
		Run(1);
		Assert.Null(Application.loadedLevelName);

		Input.PressKey(KeyCode.Space);
		Engine.Frame(0.1f);
		Assert.Equal("OP", Application.loadedLevelName);
	}

	[Fact]
	public void OpeningPlaysOneClipAPressAfterEachEndsThenLoadsStage03()
	{
		Scenes.Build("OP");
		Animation camera = Find("Main Camera").animation;
		AudioSource sound = Find("Controll").audio;
		Run(0.5f);
		// The Space press starts the slides on s01 but plays no sound, so it is not among the six
		// slideSE clips counted at the end.
		Input.PressKey(KeyCode.Space);
		Run(0.1f);
		Assert.Equal("s01", camera.clip);
		Assert.Empty(sound.played);

		foreach (string clip in new[] { "s02", "s03", "s04", "s05", "s06" })
		{
			// Each slide needs 1.1 s before a press advances it: five mouse presses step s02 to
			// s06, and the joystick press after s06 loads Stage03, so 5 + 1 = 6 slideSE clips.
			Run(1.1f);
			Input.PressMouse(0);
			Run(0.1f);
			Assert.Equal(clip, camera.clip);
		}
		Run(1.1f);
		Input.PressKey(KeyCode.JoystickButton0);
		Run(0.1f);
		Assert.Equal("Stage03", Application.loadedLevelName);
		Assert.Equal(6, sound.played.FindAll(clip => clip.name == "slideSE").Count);
	}

	[Fact]
	public void ResultsAddTheStageToTheTotalsAndShowThemOnTheirTimeline()
	{
		PublicFlg.inStage = "nomal01";
		PublicFlg.heven = true;
		PublicFlg.stageNum = 1;
		// The totals start from allScore 10, so the shown score is 10 + 120 = 130; life 1 is
		// expected to show as 2, and the 5 keys as 5.
		PublicFlg.allScore = 10;
		PlayerStatus.score = 120;
		PlayerStatus.life = 1;
		PlayerStatus.key = 5;
		Scenes.Build("Goal01");
		AudioSource sound = Find("Result").audio;
		Run(0.1f);
		Assert.True(Shown("Rin"));
		Assert.False(Shown("Ren"));
		Assert.Equal("", Find("Score").guiText.text);

		// Timeline from the build: the score is empty at 0.1 s and reads 130 at 2.1 s, life and
		// keys show by 3.1 s, rinframe only by 5.1 s, and the result sound and comment by 7.1 s.
		// The Space press at 2.1 s loads nothing.
		Run(2);
		Assert.Equal("130", Find("Score").guiText.text);
		Input.PressKey(KeyCode.Space);
		Run(1);
		Assert.Equal("2", Find("Life").guiText.text);
		Assert.Equal("5", Find("Key").guiText.text);
		Assert.False(Shown("rinframe"));
		Run(2);
		Assert.True(Shown("rinframe"));
		Assert.Empty(sound.played);

		Run(2);
		// (130 + 2 lives × 50) / 1 stage = 230: the second band.
		Assert.True(Shown("rinCom02"));
		Assert.Equal("resultSE", sound.played[0].name);
		Assert.Null(Application.loadedLevelName);
		// With no further press, the heaven route's next level is loaded by 13.1 s.
		Run(6);
		Assert.Equal("Stage_heven01", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(true, 350, "rinCom04")]
	[InlineData(true, 349, "rinCom03")]
	[InlineData(true, 249, "rinCom02")]
	[InlineData(true, 199, "rinCom01")]
	[InlineData(false, 350, "renCom04")]
	public void ResultsRankTheStageByBand(bool heven, int score, string bubble)
	{
		PublicFlg.heven = heven;
		PublicFlg.hell = !heven;
		PublicFlg.stageNum = 1;
		PlayerStatus.score = score;
		PlayerStatus.life = -1;
		Scenes.Build("Goal01");
		Run(7.1f);
		// The rows straddle band edges: 350 and 349 land in different bands, as do 249 and 199.
		// Assert.Single also checks that exactly one comment texture is enabled.
		Assert.True(Shown(bubble));
		Assert.Single(GameObject.FindObjectsOfType<GUITexture>(), t => t.enabled && t.gameObject.name.Contains("Com"));
	}

	[Theory]
	[InlineData("nomal01", false, 0, "Stage_jigoku01")]
	[InlineData("nomal01", true, 0, "Stage_heven01")]
	[InlineData("heven01", true, 0, "Stage_heven02")]
	[InlineData("heven02", true, 0, "t_cut")]
	[InlineData("heven03", true, 4, "Staffroom")]
	[InlineData("heven03", true, 3, "Stage_heven_end")]
	[InlineData("hell01", false, 0, "Stage_jigoku02")]
	[InlineData("hell02", false, 0, "j_cut")]
	[InlineData("hell03", false, 0, "Stage_jigoku_end")]
	public void ResultsGoOnToTheRoutesNextStageOnAPress(string stage, bool heven, int getLoPoint, string next)
	{
		PublicFlg.inStage = stage;
		PublicFlg.heven = heven;
		PublicFlg.hell = !heven;
		PublicFlg.getLoPoint = getLoPoint;
		PublicFlg.stageNum = 1;
		Scenes.Build("Goal01");
		// The press comes only after 7.2 s, once the results have run. heven03 goes to Staffroom
		// with 4 Lo points but to Stage_heven_end with 3.
		Run(7.2f);
		Input.PressKey(KeyCode.Space);
		Engine.Frame(0.1f);
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(true, "Stage_heven03")]
	[InlineData(false, "Stage_jigoku03")]
	public void CutSceneLoadsTheRoutesThirdStage(bool heven, string stage)
	{
		MovieEnd01 movie = Make<MovieEnd01>("movie");
		movie.inStage = heven;
		movie.dilayTime = 2;
		// The level loads on the first frame after dilayTime has passed: nothing at 2.0 s, the
		// route's third stage at 2.1 s.
		Run(2);
		Assert.Null(Application.loadedLevelName);
		Run(0.1f);
		Assert.Equal(stage, Application.loadedLevelName);
	}

	[Fact]
	public void EndingReturnsToTitleAfterTenSeconds()
	{
		Make<Ending01>("ending");
		// Nothing is loaded at 10.0 s; Title is loaded by 10.1 s.
		Run(10);
		Assert.Null(Application.loadedLevelName);
		Run(0.1f);
		Assert.Equal("Title", Application.loadedLevelName);
	}
}
