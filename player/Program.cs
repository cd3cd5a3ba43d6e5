/*
 * Drives the game from standard input. Main sets the debug flag and the prefs file, builds the
 * scene once, then reads lines until input ends or Host.quitCalled is set, which Application.Quit
 * does. Each line is split into words, and Run picks a command by the first word. Most commands
 * become Host calls: running frames, tapping, holding the mouse or pressing Escape. slide writes a
 * Slider's value directly, and show prints the scene's state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The start: builds the scene, then runs frames and takes the player's input as typed commands,
/// one a line, until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		// Passing --debug anywhere among the arguments turns on Debug.isDebugBuild before the
		// scene is built.
		Debug.isDebugBuild = args.Contains("--debug");
		Host.prefsPath = Path.GetFullPath("PlayerPrefs.json");
		Scene.Build();

		string line;
		// The quit flag is checked before each read, so a quit during a command's frames ends the
		// loop without waiting for another line.
		while (!Host.quitCalled && (line = Console.ReadLine()) != null)
		{
			// Runs of spaces give no empty words, so a blank line gives no words and is skipped.
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0)
			{
				Run(words[0], words.Skip(1).ToArray());
			}
		}
		Console.WriteLine("The game quit.");
	}

	private static void Run(string command, string[] args)
	{
		switch (command)
		{
		case "frames":
			// With no count given, one frame is run.
			Host.RunFrames(args.Length > 0 ? int.Parse(args[0]) : 1);
			break;
		case "tap":
			if (!Host.Tap(args[0]))
			{
				Console.WriteLine("Nothing named " + args[0] + " is there to tap.");
			}
			break;
		case "hold":
			// The mouse stays down through all N frames and is released only after them.
			Host.mouseButton = true;
			Host.RunFrames(int.Parse(args[0]));
			Host.mouseButton = false;
			break;
		case "back":
			Host.PressKey(KeyCode.Escape);
			Host.RunFrame();
			break;
		case "slide":
			var slider = Object.FindObjectsOfType<Slider>().FirstOrDefault(o => o.name == args[0]);
			if (slider == null)
			{
				Console.WriteLine("Nothing named " + args[0] + " is there to slide.");
				break;
			}
			slider.value = float.Parse(args[1]);
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("Commands: frames N, tap NAME, hold N, back, slide NAME VALUE, show");
			break;
		}
	}

	private static void Show()
	{
		Console.WriteLine("Panels: " + string.Join(", ", Object.FindObjectsOfType<SubPabelBase>().Select(o => o.name)));
		foreach (var text in Object.FindObjectsOfType<Text>().Where(o => o.enabled))
		{
			Console.WriteLine("  " + text.name + ": " + text.text);
		}

		var fade = Object.FindObjectOfType<Fade>().GetComponent<Image>();
		Console.WriteLine(fade.enabled ? string.Format("Fade: covers the screen, alpha {0:F2}", fade.color.a) : "Fade: clear");

		var car = Object.FindObjectOfType<CarComponent>();
		Console.WriteLine("Car: " + car.transform.position + ", model height " + car.model.localPosition.y.ToString("F2"));
		Console.WriteLine("Chaser: " + Object.FindObjectOfType<PlayerChaserComponent>().transform.position);
		foreach (var ground in Object.FindObjectsOfType<GroundComponent>())
		{
			// Only tiles within 3 units of the car, measured in 3D, are listed, and holes are
			// marked.
			if ((ground.transform.position - car.transform.position).magnitude <= 3)
			{
				Console.WriteLine("  Tile " + ground.transform.position + (ground.IsHole() ? " hole" : ""));
			}
		}
	}
}
