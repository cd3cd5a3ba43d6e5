using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a cleared world, its own PlayerPrefs file and the console's output to read.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	private readonly TextWriter console = Console.Out;
	private readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

	protected GameTest()
	{
		Host.Clear();
		Host.prefsPath = prefs;
		Debug.isDebugBuild = false;
		CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
		Reload(typeof(Score));
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Host.Clear();
		File.Delete(prefs);
	}

	/// <summary>
	/// Runs the type's static constructor again, as the game's next start would.
	/// </summary>
	protected static unsafe void Reload(Type type)
	{
		((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())();
	}

	protected static void StartHome()
	{
		Scene.Build();
		Host.RunFrames(200);
	}

	protected static T Find<T>(string name) where T : Component
	{
		return Object.FindObjectsOfType<T>().First(o => o.name == name);
	}

	protected static bool Shown(string subPanel)
	{
		return GameObject.Find(subPanel) != null;
	}

	protected static int Count(string text, string part)
	{
		return text.Split(part).Length - 1;
	}

	/// <summary>
	/// Runs frames until the condition holds, false when it never does. With jump, it taps when
	/// the car runs on the ground and a hole lies just ahead.
	/// </summary>
	protected static bool RunUntil(Func<bool> condition, bool jump = false, int maxFrames = 3000)
	{
		var car = Object.FindObjectOfType<CarComponent>();
		for (int i = 0; i < maxFrames && !condition(); i++)
		{
			var ahead = car.transform.position + car.GetDirectionVector() * 0.7f;
			Host.mouseButton = jump && !Host.mouseButton && car.model.localPosition.y <= 0
				&& Object.FindObjectsOfType<GroundComponent>().Any(o => o.IsHole() && (o.transform.position - ahead).magnitude < 0.3f);
			Host.RunFrame();
		}
		Host.mouseButton = false;
		return condition();
	}

	protected static void PlayRound()
	{
		Host.Tap("StartButton");
		Assert.True(RunUntil(() => Shown("ResultOperablePanel")));
		Host.RunFrames(30);
	}
}
