/*
 * Plays the scene as example/ builds it: a fresh save file for each test, fixed Random seeds, the
 * player's commands, and what the stand-ins print (sounds, addresses, ads).
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class scene_test : IDisposable
{
	protected string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
	protected StringWriter heard = new StringWriter();
	protected game session;

	protected scene_test()
	{
		Console.SetOut(heard);
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}

	/// <summary>
	/// A run of the game, with the scripts' static fields as a new process has them; the keys given
	/// were saved by an earlier run.
	/// </summary>
	protected string start(int seed, bool tablet = false, bool gyro = true, params string[] saved)
	{
		foreach (FieldInfo field in typeof(giroscope).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))).SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
			field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		UnityEngine.Random.InitState(seed);
		session = new game(prefs, tablet, gyro);
		foreach (string key in saved)
			PlayerPrefs.SetFloat(key.Split('=')[0], key.Contains('=') ? float.Parse(key.Split('=')[1]) : 1);
		session.wait(game.step);
		return session.screen();
	}

	protected string run(params string[] commands)
	{
		string screen = null;
		foreach (string command in commands)
			screen = session.run(command);
		return screen;
	}

	/// <summary>
	/// Half a second at a time until the screen shows the text; null if it never does.
	/// </summary>
	protected string wait_for(string text, float limit)
	{
		for (float waited = 0; waited < limit; waited += 0.5f)
		{
			string screen = session.run("wait 0.5");
			if (screen.Contains(text))
				return screen;
		}
		return null;
	}

	/// <summary>
	/// Ends the countdown so that cats[index] comes at the next frame: the creature's roll is the
	/// first after the seed.
	/// </summary>
	protected string spawn(int index)
	{
		int seed = Enumerable.Range(0, 1000).First(s => { UnityEngine.Random.InitState(s); return UnityEngine.Random.Range(0, 12) == index; });
		UnityEngine.Random.InitState(seed);
		giroscope.timein = 0;
		string screen = run("wait 0.1");
		Assert.Contains("creature: " + game.creatures[index] + "(Clone)", screen);
		return screen;
	}

	protected int count(string line)
	{
		return heard.ToString().Split('\n').Count(l => l.TrimEnd() == line);
	}
}
