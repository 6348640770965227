// Plays the engine's part: loads the scene, then sends each typed line, "Object Method [argument]",
// as a button's click or a native message would come.
using System;
using Dordevel;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scene.Load();
		DordevelAds.AdClosed += () => Console.WriteLine("AdClosed raised");
		DordevelAds.ButtonLoaded += () => Console.WriteLine("ButtonLoaded: \"" + DordevelAds.seeAlsoButton.Text + "\", " + DordevelAds.seeAlsoButton.Texture.width + "x" + DordevelAds.seeAlsoButton.Texture.height);
		DordevelAds.PushReceived += message => Console.WriteLine("PushReceived: " + message);

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			string[] words = line.Split(' ', 3);
			GameObject target = GameObject.Find(words[0]);
			if (target == null)
			{
				Console.WriteLine("No object named " + words[0]);
				continue;
			}
			try
			{
				target.SendMessage(words.Length > 1 ? words[1] : "", words.Length > 2 ? words[2] : null);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}
}
