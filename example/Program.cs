// The start: does the engine's part for one play, and no more. It builds in code, with the real
// components, the scenes that Unity would load (Title, OP, Stage03 and Goal01), each holding the
// objects that its scripts look up, and runs frames at 30 a second on the engine stand-in. Input
// comes from standard input, one command a line:
//   press Space | press Jump | click | touch NAME | wait SECONDS
// After each command it prints the level, the GUIText texts, the GUITextures shown and the sounds
// played since the last command. Prefabs, sounds and textures are blank placeholders with names.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>Builds the named level's objects; false for a level that this example does not hold.</summary>
	public static bool Build(string level)
	{
		switch (level)
		{
			case "Title":
				Make<TitleEvent>("Title").goScean = "OP";
				Make<PublicFlg>("PublicFlg");
				return true;
			case "OP":
				Make<Animation>("Main Camera").gameObject.AddComponent<CamControll>();
				Make<AudioSource>("Controll").gameObject.AddComponent<OpSoundEffector>().slideSE = Clip("slideSE");
				return true;
			case "Stage03":
				Stage("nomal01");
				GameObject itemget = Engine.Prefab(new GameObject("itemgetPrefab"));
				for (int i = 1; i <= 3; i++)
					Make<Coin>("Coin0" + i).itemgetPrefab = itemget;
				for (int i = 1; i <= 5; i++)
					Make<GetKeyItem>("KeyItem0" + i).itemgetPrefab = itemget;
				Make<TrapDamage>("TrapDamage");
				Make<Animation>("Goal").gameObject.AddComponent<GoalAct>().cource = "heven";
				return true;
			case "Goal01":
				foreach (string name in new[] { "Ren", "renframe", "renCom01", "renCom02", "renCom03", "renCom04",
						"Rin", "rinframe", "rinCom01", "rinCom02", "rinCom03", "rinCom04" })
					Make<GUITexture>(name);
				foreach (string name in new[] { "Score", "Life", "Key" })
					Make<GUIText>(name);
				GameObject result = Make<AudioSource>("Result").gameObject;
				result.AddComponent<ResultEvent>();
				result.AddComponent<ResultSoundEffector>().resultSE = Clip("resultSE");
				return true;
		}
		return false;
	}

	/// <summary>What every stage holds: the player's objects, its HUD and the scene's sounds.</summary>
	public static void Stage(string stageName)
	{
		Make<StageCheck>("StageCheck").thisStage = stageName;
		GameObject my = Make<AudioSource>("my", "my").gameObject;
		OpSoundEffector sounds = my.AddComponent<OpSoundEffector>();
		sounds.hiJumpSE = Clip("hiJumpSE");
		my.AddComponent<PlayerStatus>();
		my.AddComponent<DamageEffect>();
		GameObject body = Make<Rigidbody>("Player", "Player").gameObject;
		body.AddComponent<Collider>();
		body.AddComponent<PlayerController>();
		Make<Animation>("chara01", "chara01");
		Make<Renderer>("playerBody");
		foreach (string name in new[] { "Life01", "Life02", "Life03", "gameovertext", "cleartext" })
			Make<GUITexture>(name);
		Make<GUIText>("Score").gameObject.AddComponent<ScoreCounter>();
		Make<GUIText>("Key").gameObject.AddComponent<KeyItemCounter>();
		SceanSoundEffects effects = Make<AudioSource>("Controller").gameObject.AddComponent<SceanSoundEffects>();
		effects.SE01 = Clip("SE01");
		effects.SE02 = Clip("SE02");
		effects.SE03 = Clip("SE03");
		effects.SE04 = Clip("SE04");
		effects.SE05 = Clip("SE05");
	}

	public static T Make<T>(string name, string tag = "Untagged") where T : Component =>
		new GameObject(name) { tag = tag }.AddComponent<T>();

	static AudioClip Clip(string name) => new AudioClip { name = name };
}

public static class Program
{
	static bool ended;
	static readonly Dictionary<AudioSource, int> heard = new Dictionary<AudioSource, int>();

	public static void Main()
	{
		Engine.LevelLoaded = level => ended = !Scenes.Build(level);
		Application.LoadLevel("Title");
		Engine.Frame(0);
		Show();
		string line;
		while (!ended && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			switch (words[0])
			{
				case "press":
					if (words[1] == "Jump")
						Input.PressButton("Jump");
					else
						Input.PressKey(Enum.Parse<KeyCode>(words[1]));
					Frame();
					break;
				case "click":
					Input.PressMouse(0);
					Frame();
					Input.ReleaseMouse(0);
					Frame();
					break;
				case "touch":
					GameObject target = GameObject.Find(words[1]);
					if (target == null)
						Console.WriteLine("no " + words[1] + " here");
					else
						target.SendMessage("OnTriggerEnter", GameObject.FindWithTag("Player").GetComponent<Collider>());
					Frame();
					break;
				case "wait":
					for (int i = (int)Math.Round(float.Parse(words[1]) * 30); i > 0 && !ended; i--)
						Frame();
					break;
				default:
					Console.WriteLine("commands: press Space, press Jump, click, touch NAME, wait SECONDS");
					break;
			}
			Show();
		}
		if (ended)
			Console.WriteLine(Application.loadedLevelName + " is not built in this example: the play ends here");
	}

	static void Frame()
	{
		if (!ended)
			Engine.Frame(1 / 30f);
	}

	static void Show()
	{
		IEnumerable<string> texts = GameObject.FindObjectsOfType<GUIText>().Where(t => !string.IsNullOrEmpty(t.text))
			.Select(t => t.gameObject.name + "=" + t.text);
		IEnumerable<string> shown = GameObject.FindObjectsOfType<GUITexture>().Where(t => t.enabled).Select(t => t.gameObject.name);
		List<string> sounds = new List<string>();
		foreach (AudioSource source in GameObject.FindObjectsOfType<AudioSource>())
		{
			heard.TryGetValue(source, out int count);
			sounds.AddRange(source.played.Skip(count).Select(clip => clip.name));
			heard[source] = source.played.Count;
		}
		Console.WriteLine(Application.loadedLevelName + " | " + string.Join(" ", texts) + " | shown: " + string.Join(" ", shown)
			+ " | sounds: " + string.Join(" ", sounds));
	}
}
