// The engine's host part: starts a level, runs frames, and turns typed commands into the player's
// input and into the contacts that the physics engine would report. Levels.cs lays out the levels.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "title");
		for (string line; (line = Console.ReadLine()) != null;) Run(line);
	}

	public static void Start(string level)
	{
		Levels.Add();
		Engine.Start(level);
	}

	// Runs one command; each but `wait` runs one frame.
	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		var rest = string.Join(" ", words.Skip(1));
		try
		{
			switch (words[0])
			{
				case "wait":
					for (var frames = Math.Round(Number(words[1]) / Time.deltaTime); frames > 0; frames--) Engine.Frame();
					return;
				case "press":
					Input.Set(rest, true);
					Engine.Frame();
					Input.Set(rest, false);
					return;
				case "hold":
				case "release":
					Input.Set(rest, words[0] == "hold");
					break;
				case "axis":
					Input.SetAxis(words[1], Number(words[2]));
					break;
				case "mouse":
					Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
					break;
				case "click":
					Engine.Click(rest);
					break;
				case "enter":
				case "exit":
				case "hit":
					var b = Find(words[2]);
					var a = Find(words[1]);
					if (a == null || b == null) return;
					Touch(a, b, words[0]);
					Touch(b, a, words[0]);
					break;
				case "show":
					var g = Find(rest);
					if (g == null) return;
					Engine.Print(Engine.Describe(g));
					break;
				default:
					Engine.Print("error unknown command " + words[0]);
					return;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Engine.Print("error bad command " + line);
			return;
		}
		Engine.Frame();
	}

	private static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	private static GameObject Find(string tagOrName)
	{
		var g = Engine.Find(tagOrName);
		if (g == null) Engine.Print("error no object " + tagOrName);
		return g;
	}

	// A gets the message of the contact with B's collider, or B's collision.
	private static void Touch(GameObject a, GameObject b, string contact)
	{
		if (contact == "hit")
			a.SendMessage("OnCollisionEnter", new Collision { gameObject = b }, SendMessageOptions.DontRequireReceiver);
		else
			a.SendMessage(contact == "enter" ? "OnTriggerEnter" : "OnTriggerExit",
				b.GetComponent<Collider>() ?? b.AddComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
	}
}
