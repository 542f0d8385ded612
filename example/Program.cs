// Plays the Unity player's part for the scripts in src/, and no more. Unity does not run here: this
// builds the scene in code on the stand-in in stubs/, sends Start, Update, OnGUI and OnMouseDown as
// the player does, and passes on the clicks and keys read from standard input, a command a line:
// "click NAME", "key KEYCODE" (down in the next frame), "frames N [SECONDS]" (0.02 if left out).
// Arguments: W H [Android].
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	private static bool quit;

	public static void Main(string[] args)
	{
		Screen.SetResolution(int.Parse(args[0]), int.Parse(args[1]), true);
		Application.platform = args.Length > 2 && args[2] == "Android" ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		Application.quitting += () => Program.quit = true;
		List<GameObject> scene = Program.BuildScene();
		Program.Send(scene, "Start");
		string line;
		while (!Program.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length < 2)
				continue;
			if (words[0] == "click")
				GameObject.Find(words[1]).SendMessage("OnMouseDown");
			else if (words[0] == "key")
				Input.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
			else if (words[0] == "frames")
			{
				Program.Frames(scene, int.Parse(words[1]), words.Length > 2 ? float.Parse(words[2], CultureInfo.InvariantCulture) : 0.02f);
				if (Program.quit)
					break;
				Program.Send(scene, "OnGUI");
				scene.ForEach(Program.Print);
			}
		}
		if (Program.quit)
			Console.WriteLine("Application.Quit: the player quits.");
	}

	/// <summary>
	/// One object a job, with the inspector's values, such that the wobbles show and die away
	/// within a few hundred frames of 0.02 s.
	/// </summary>
	public static List<GameObject> BuildScene()
	{
		GameObject fps = new GameObject("FPS");
		fps.AddComponent<GUIText>();
		fps.AddComponent<FPS>();
		fps.AddComponent<fpspos>();
		// The sizes are the blank placeholder logos' own.
		GameObject logo = new GameObject("Logo");
		logo.AddComponent<GUITexture>().pixelInset = new Rect(0f, 0f, 668f, 128f);
		logo.AddComponent<logopos>();
		GameObject npfLogo = new GameObject("NpfLogo");
		npfLogo.AddComponent<GUITexture>().pixelInset = new Rect(0f, 0f, 334f, 128f);
		npfLogo.AddComponent<npflogopos>();
		GameObject button = new GameObject("Guzik1");
		button.AddComponent<guzik1>();
		GameObject box = new GameObject("Guzikbox1");
		wiggleouter boxWiggle = box.AddComponent<wiggleouter>();
		boxWiggle.Delay = 0.1f;
		boxWiggle.Decay = 0.2f;
		boxWiggle.xSpread = 0.5f;
		boxWiggle.ySpread = 0.3f;
		boxWiggle.zSpread = 0.2f;
		boxWiggle.xAngle = 20f;
		boxWiggle.yAngle = 15f;
		boxWiggle.zAngle = 10f;
		box.AddComponent<AudioSource>().clip = new AudioClip { name = "klik" };
		GameObject telepanie = new GameObject("Telepanie");
		telepanieOK telepanieBox = telepanie.AddComponent<telepanieOK>();
		telepanieBox.Delay = 0.1f;
		telepanieBox.xSpread = 0.5f;
		telepanieBox.ySpread = 0.3f;
		telepanieBox.zSpread = 0.2f;
		telepanieBox.xAngle = 20f;
		telepanieBox.yAngle = 15f;
		telepanieBox.zAngle = 10f;
		telepanieBox.dzwieki = new AudioClip[] { new AudioClip { name = "dzwiek1" }, new AudioClip { name = "dzwiek2" }, new AudioClip { name = "dzwiek3" } };
		telepanieBox.czasy = new float[] { 0.2f, 0.25f, 0.3f };
		telepanie.AddComponent<Renderer>();
		telepanie.AddComponent<AudioSource>();
		GameObject wiggleBox = new GameObject("Wiggle");
		wiggle wiggleScript = wiggleBox.AddComponent<wiggle>();
		wiggleScript.Delay = 0.1f;
		wiggleScript.Decay = 0.2f;
		wiggleScript.xSpread = 0.5f;
		wiggleScript.ySpread = 0.3f;
		wiggleScript.zSpread = 0.2f;
		GameObject exit = new GameObject("Wyjscie");
		exit.AddComponent<Wyjscie>();
		return new List<GameObject> { fps, logo, npfLogo, button, box, telepanie, wiggleBox, exit };
	}

	public static void Send(List<GameObject> scene, string methodName) => scene.ForEach(gameObject => gameObject.SendMessage(methodName));

	/// <summary>
	/// Runs frames of the given length until they are done or the application quits; the keys
	/// said to go down go down in the first of them.
	/// </summary>
	public static void Frames(List<GameObject> scene, int count, float seconds)
	{
		Time.deltaTime = seconds;
		for (int frame = 0; frame < count && !Program.quit; frame++)
		{
			Program.Send(scene, "Update");
			Input.keysDown.Clear();
		}
	}

	private static void Print(GameObject gameObject)
	{
		string line = $"{gameObject.name}: localPosition {gameObject.transform.localPosition} localRotation {gameObject.transform.localRotation}";
		GUIText guiText = gameObject.GetComponent<GUIText>();
		if (guiText)
			line += $" text \"{guiText.text}\" pixelOffset {guiText.pixelOffset}";
		GUITexture guiTexture = gameObject.GetComponent<GUITexture>();
		if (guiTexture)
			line += $" pixelInset {guiTexture.pixelInset}";
		Renderer renderer = gameObject.GetComponent<Renderer>();
		if (renderer)
			line += $" _Shininess {renderer.material.GetFloat("_Shininess"):F4}";
		AudioSource audio = gameObject.GetComponent<AudioSource>();
		if (audio)
			line += $" clip {audio.clip?.name} {(audio.isPlaying ? "playing" : "not playing")}";
		Console.WriteLine(line);
	}
}
