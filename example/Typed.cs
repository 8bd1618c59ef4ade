using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays Unity's player for typed input: one frame a line, with what it held, then the Debug lines and
/// the GUI draws when they changed.
/// </summary>
public class Typed
{
	readonly TextWriter output;
	List<string> lastDraws = new List<string>();
	int frame;

	public Typed(TextWriter output) { this.output = output; }

	/// <summary>Scene n on an 800 x 600 screen at 60 frames a second.</summary>
	public void Start(int scene)
	{
		Player.Reset();
		Screen.width = 800;
		Screen.height = 600;
		Time.deltaTime = 1f / 60;
		Scenes.Register();
		Player.LoadLevel(scene);
	}

	public void Line(string line)
	{
		string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		string command = words.FirstOrDefault(), name = string.Join(' ', words.Skip(1));
		Input.held.Clear();
		try
		{
			switch (command)
			{
				case "wait":
					for (int i = int.Parse(words[1]); i > 0 && !Player.quit; i--) Frame();
					return;
				case "show":
					Show(name);
					return;
				case "mouse":
				case "click":
					Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
					Input.mouseButton = command == "click";
					break;
				case "tilt":
					Input.acceleration = new Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
					break;
				case "see":
				case "lose":
					Track(command == "see", name);
					break;
				default:
					Input.held.UnionWith(words);
					break;
			}
		}
		catch (System.Exception e) when (e is System.FormatException || e is System.IndexOutOfRangeException)
		{
			output.WriteLine($"? {line}: see the README for what a line may hold");
			return;
		}
		Frame();
	}

	/// <summary>The AR tracker's callbacks, as the tracking library calls them.</summary>
	void Track(bool seen, string name)
	{
		GameObject target = Named(name).FirstOrDefault();
		var tracking = (landscapeTest)Player.objects.Select(go => go.GetComponent(typeof(landscapeTest))).FirstOrDefault(c => c);
		if (target == null || tracking == null)
		{
			output.WriteLine(tracking == null ? "no tracking in this scene" : $"no object named {name}");
			return;
		}
		if (seen) tracking.ReadingTarget(target);
		else tracking.LosingTarget(target);
		var ui = (main_ui)Player.objects.Select(go => go.GetComponent(typeof(main_ui))).FirstOrDefault(c => c);
		ui?.CheckLandscapeToPause();
	}

	static IEnumerable<GameObject> Named(string name) => Player.objects.Where(go => go.name == name);

	void Show(string name)
	{
		foreach (GameObject go in Named(name))
			output.WriteLine($"{go.name}: position {go.transform.position} rotation {go.transform.rotation.eulerAngles}"
				+ $" velocity {(go.rigidbody ? go.rigidbody.velocity : Vector3.zero)} {(go.activeInHierarchy ? "active" : "inactive")}");
		if (!Named(name).Any()) output.WriteLine($"no object named {name}");
	}

	void Frame()
	{
		Player.RunFrame();
		frame++;
		foreach (string line in Debug.lines) output.WriteLine(line);
		Debug.lines.Clear();
		if (!GUI.draws.SequenceEqual(lastDraws))
		{
			output.WriteLine($"-- frame {frame}, GUI:{(GUI.draws.Count == 0 ? " nothing" : "")}");
			foreach (string draw in GUI.draws) output.WriteLine("  " + draw);
			lastDraws = GUI.draws.ToList();
		}
		if (Player.quit) output.WriteLine("quit");
	}
}
