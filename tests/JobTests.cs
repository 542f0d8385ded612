/*
 * Each test rebuilds the scene through Start, sends messages or runs Program.Frames, then checks
 * the transforms, insets, texts, shininess and sound flags that the scripts leave behind. Printed
 * captures what one message writes to the console, so OnGUI labels and Start warnings can be
 * compared as strings. GameObject.Find returns the latest object made under a name, so each
 * rebuild makes lookups return the fresh objects. Start also resets the platform to LinuxPlayer,
 * so a test that switches to Android does not carry that into the next one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state (screen, time, objects by name) is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of shared/JOBS.md, on the scene that the example builds, with the scripts' own
/// Start, Update, OnMouseDown and OnGUI sent as the host sends them.
/// </summary>
public class JobTests
{
	/// <summary>
	/// The screen and platform are set before the scene is built and Start is sent, so anything the
	/// scripts read from these statics during Start sees the sizes given here.
	/// </summary>
	private static List<GameObject> Start(int width, int height)
	{
		Screen.SetResolution(width, height, true);
		Application.platform = RuntimePlatform.LinuxPlayer;
		List<GameObject> scene = Program.BuildScene();
		Program.Send(scene, "Start");
		return scene;
	}

	private static string Printed(GameObject gameObject, string methodName)
	{
		// The previous writer is put back after the message. Trim drops the newline that WriteLine
		// adds, so a single label compares as a bare string.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		gameObject.SendMessage(methodName);
		Console.SetOut(console);
		return output.ToString().Trim();
	}

	private static void AssertInset(string name, float x, float y, float width, float height)
	{
		Rect inset = GameObject.Find(name).GetComponent<GUITexture>().pixelInset;
		// The precision of 2 compares values rounded to two decimal places.
		Assert.Equal(x, inset.x, 2);
		Assert.Equal(y, inset.y, 2);
		Assert.Equal(width, inset.width, 2);
		Assert.Equal(height, inset.height, 2);
	}

	private static void AssertWithin(float spread, Vector3 position)
	{
		// The != operator uses the 1e-5 tolerance, so the object must have left the origin by more
		// than that. Each axis is then checked to lie within plus or minus the spread.
		Assert.True(position != new Vector3(0f, 0f, 0f));
		Assert.InRange(Math.Abs(position.x), 0f, spread);
		Assert.InRange(Math.Abs(position.y), 0f, spread);
		Assert.InRange(Math.Abs(position.z), 0f, spread);
	}

	[Fact]
	public void FpsShowsTheAverageRateOfEachIntervalAndNeedsAGUIText()
	{
		List<GameObject> scene = JobTests.Start(800, 600);
		GUIText guiText = GameObject.Find("FPS").GetComponent<GUIText>();
		// 25 frames of 0.02 s give 1 / 0.02 = 50 frames a second. The next 10 frames of 0.05 s
		// give 1 / 0.05 = 20.
		Program.Frames(scene, 25, 0.02f);
		Assert.Equal("FPS:50.00", guiText.text);
		Program.Frames(scene, 10, 0.05f);
		Assert.Equal("FPS:20.00", guiText.text);

		// This object has no GUIText, so FPS's Start prints the warning and turns the behaviour
		// off.
		GameObject bare = new GameObject("Bare");
		FPS fps = bare.AddComponent<FPS>();
		Assert.Equal("FramesPerSecond needs a GUIText component!", JobTests.Printed(bare, "Start"));
		Assert.False(fps.enabled);
	}

	[Fact]
	public void FpsposPlacesTheCounterAtHalfTheScreenHeight()
	{
		JobTests.Start(800, 600);
		Vector2 offset = GameObject.Find("FPS").GetComponent<GUIText>().pixelOffset;
		Assert.Equal((50f, 300f), (offset.x, offset.y));
	}

	[Fact]
	public void LogoposKeepsTheSizeOnWideScreensAndScalesItOnNarrowOnes()
	{
		JobTests.Start(1280, 800);
		// At 1280 by 800 the logo keeps 668 by 128, and y = 800 - 128 = 672 puts its top edge on
		// the top of the screen.
		JobTests.AssertInset("Logo", 0f, 672f, 668f, 128f);
		JobTests.Start(800, 600);
		JobTests.AssertInset("Logo", 0f, 498.6f, 529.21f, 101.4f);
	}

	[Fact]
	public void NpflogoposPinsTheLogoToTheTopRightCorner()
	{
		JobTests.Start(1280, 800);
		// x = 1280 - 334 = 946 puts the right edge on the screen's right edge.
		JobTests.AssertInset("NpfLogo", 946f, 672f, 334f, 128f);
		JobTests.Start(800, 600);
		JobTests.AssertInset("NpfLogo", 800f - 264.55f, 498.6f, 264.55f, 101.4f);
	}

	[Fact]
	public void Guzik1SetsTheBoxGoing()
	{
		List<GameObject> scene = JobTests.Start(800, 600);
		GameObject box = GameObject.Find("Guzikbox1");
		// Only the button gets the click; the box's wobble and sound come from the button's own
		// handling.
		GameObject.Find("Guzik1").SendMessage("OnMouseDown");
		Program.Frames(scene, 10, 0.02f);
		Assert.True(box.GetComponent<AudioSource>().isPlaying);
		Assert.True(box.transform.localPosition != new Vector3(0f, 0f, 0f));
	}

	[Fact]
	public void WiggleouterWobblesAndTiltsWithinShrinkingSpreadsThenRests()
	{
		List<GameObject> scene = JobTests.Start(800, 600);
		GameObject box = GameObject.Find("Guzikbox1");
		wiggleouter script = box.GetComponent<wiggleouter>();
		// With no y or z angle, the tilt can only turn about x, which is why the rotation's y and
		// z must stay 0.
		script.yAngle = script.zAngle = 0f;
		box.SendMessage("OnMouseDown");
		Assert.True(box.GetComponent<AudioSource>().isPlaying);
		Assert.Equal("GUI.Label at 50, 50: 0.24000001,   0.16000001,   0.4", JobTests.Printed(box, "OnGUI"));
		Program.Frames(scene, 1, 0.02f);
		JobTests.AssertWithin(0.5f, box.transform.localPosition);
		Assert.NotEqual(1f, box.transform.localRotation.w);
		Assert.Equal((0f, 0f), (box.transform.localRotation.y, box.transform.localRotation.z));

		// Thirty-two seconds of frames let the wobble die away. Twelve more frames must then leave
		// the position exactly unchanged.
		Program.Frames(scene, 600, 0.02f);
		Vector3 rest = box.transform.localPosition;
		Program.Frames(scene, 12, 0.02f);
		Assert.Equal((rest.x, rest.y, rest.z), (box.transform.localPosition.x, box.transform.localPosition.y, box.transform.localPosition.z));
		// The label's third field must also have fallen to near zero.
		Assert.InRange(float.Parse(JobTests.Printed(box, "OnGUI").Split(",   ")[2]), 0f, 1e-4f);
	}

	[Fact]
	public void TelepanieOKPlaysARandomSoundAndItsShineClimbsBack()
	{
		List<GameObject> scene = JobTests.Start(800, 600);
		GameObject box = GameObject.Find("Telepanie");
		telepanieOK script = box.GetComponent<telepanieOK>();
		Material material = box.GetComponent<Renderer>().material;
		Assert.Equal(0.75f, material.GetFloat("_Shininess"));
		// Each axis takes its own spreads: none along y and z keeps the box on the x axis.
		script.ySpread = script.zSpread = script.yAngle = script.zAngle = 0f;
		box.SendMessage("OnMouseDown");
		AudioSource audio = box.GetComponent<AudioSource>();
		Assert.Contains(audio.clip, script.dzwieki);
		Assert.True(audio.isPlaying);
		Assert.Equal(0.0038f, material.GetFloat("_Shininess"), 4);
		// A frame of Delay seconds reaches the target, so the next step is drawn.
		Program.Frames(scene, 1, script.Delay);
		Assert.Equal(0.0056f, material.GetFloat("_Shininess"), 4);
		Assert.NotEqual(1f, box.transform.localRotation.w);
		Assert.Equal((0f, 0f, 0f, 0f), (box.transform.localPosition.y, box.transform.localPosition.z, box.transform.localRotation.y, box.transform.localRotation.z));
	}

	[Fact]
	public void WiggleMovesWithinItsSpreadWithoutRotation()
	{
		List<GameObject> scene = JobTests.Start(800, 600);
		GameObject box = GameObject.Find("Wiggle");
		wiggle script = box.GetComponent<wiggle>();
		script.ySpread = script.zSpread = 0f;
		box.SendMessage("OnMouseDown");
		Program.Frames(scene, 1, 0.02f);
		JobTests.AssertWithin(0.5f, box.transform.localPosition);
		Assert.Equal((0f, 0f), (box.transform.localPosition.y, box.transform.localPosition.z));
		// A w of exactly 1 means the rotation is still the identity.
		Assert.Equal(1f, box.transform.localRotation.w);
		Assert.Equal("GUI.Label at 50, 50: 0.4,   0.5", JobTests.Printed(box, "OnGUI"));
	}

	[Fact]
	public void WyjscieQuitsOnTheAndroidKeysOnly()
	{
		List<GameObject> scene = JobTests.Start(800, 600);
		bool quit = false;
		Action onQuit = () => quit = true;
		Application.quitting += onQuit;
		// On LinuxPlayer the Escape key must not quit. Frames clears keysDown after each frame, so
		// the key is added again below.
		Input.keysDown.Add(KeyCode.Escape);
		Program.Frames(scene, 1, 0.02f);
		Assert.False(quit);
		Application.platform = RuntimePlatform.Android;
		Input.keysDown.Add(KeyCode.Escape);
		Program.Frames(scene, 1, 0.02f);
		// The handler is removed before the assert, so a failing check does not leave it attached
		// to the static event for later tests.
		Application.quitting -= onQuit;
		Assert.True(quit);
	}
}
