using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene at time 0, with the statics of a new run.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Clear();
		PlayerStatus.score = PlayerStatus.key = PlayerStatus.eventkey = 0;
		PlayerStatus.life = 2;
		PublicFlg.allScore = PublicFlg.allLife = PublicFlg.allKey = PublicFlg.getLoPoint = PublicFlg.stageNum = 0;
		PublicFlg.heven = PublicFlg.hell = false;
		PublicFlg.inStage = null;
		BossGard.objHit = false;
		BossGard02.HP = 3;
		BossGard02.swFlg = 0;
		SeondKeys.keyNum = 1;
	}

	/// <summary>Runs frames of 0.1 s for that long.</summary>
	protected static void Run(float seconds)
	{
		for (int i = (int)Math.Round(seconds * 10); i > 0; i--)
			Engine.Frame(0.1f);
	}

	protected static GameObject Find(string name) => GameObject.Find(name);
	protected static T Make<T>(string name, string tag = "Untagged") where T : Component => Scenes.Make<T>(name, tag);
	protected static GameObject Prefab(string name) => Engine.Prefab(new GameObject(name));
	protected static GameObject Point(string name, Vector3 position, string tag = "Untagged")
	{
		GameObject point = new GameObject(name) { tag = tag };
		point.transform.position = position;
		return point;
	}

	/// <summary>The Player body's collider enters the trigger, as the engine's physics would send it.</summary>
	protected static void Touch(Component trigger) =>
		trigger.SendMessage("OnTriggerEnter", GameObject.FindWithTag("Player").GetComponent<Collider>());

	protected static List<string> Sounds(string name) => Find(name).audio.played.Select(clip => clip.name).ToList();
	protected static int Count(string name) => GameObject.FindObjectsOfType<Transform>().Count(t => t.gameObject.name == name);
	protected static bool Shown(string name) => Find(name).guiTexture.enabled;

	/// <summary>A speech bubble: a renderer with its comment animation.</summary>
	protected static GameObject Bubble(string name)
	{
		GameObject bubble = Make<Renderer>(name).gameObject;
		bubble.AddComponent<Animation>();
		return bubble;
	}

	/// <summary>Touches the talker and checks that the bubble shows with its comment clip, then hides once the clip ends.</summary>
	protected static void ShowsAndHides(Component talker, GameObject bubble)
	{
		Touch(talker);
		Assert.True(bubble.renderer.enabled);
		Assert.Equal("comment", bubble.animation.clip);
		Run(1.1f);
		Assert.False(bubble.renderer.enabled);
	}
}
