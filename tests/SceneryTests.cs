/*
 * Checks camera layer setup, splash videos and images that end in a message or a scene load,
 * sprite effects and text helpers. Each test builds objects, activates them and steps frames with
 * Run. Layers 9 and 10 are registered on EngineHost first so cameras can be set up by the names
 * HUD_GP and HUD_TV. Timed components are checked with Run durations that fall just before and
 * just after each deadline.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SceneryTests : SceneTest
{
	[Fact]
	public void CamerasGetTheirHudLayers()
	{
		EngineHost.AddLayer("HUD_GP", 9);
		EngineHost.AddLayer("HUD_TV", 10);
		Camera main = Add<Camera>("MainCam");
		main.cullingMask = 0x3FF;
		Camera ui = Add<Camera>("Cam");
		ui.tag = "UI";
		ui.cullingMask = 0;
		Camera tv = Add<Camera>("TV_Cam");
		GameObject adapt = Make("Adapt");
		adapt.AddComponent<MPAdaptAllCameras>();
		AddLayerToCameras adder = adapt.AddComponent<AddLayerToCameras>();
		adder.LayersToAdd = new List<string> { "HUD_GP" };
		adapt.SetActive(true);

		adapt.SendMessage("OnAdaptCameras");
		// After OnAdaptCameras, MainCam loses layer 9 (0x3FF becomes 0x1FF), the camera tagged UI
		// shows only layer 10, and TV_Cam ends with every layer (-1).
		Assert.Equal(0x1FF, main.cullingMask);
		Assert.Equal(1 << 10, ui.cullingMask);
		Assert.Equal(-1, tv.cullingMask);
		adapt.SendMessage("AddLayers");
		// AddLayers adds HUD_GP, bit 9, to the UI camera's mask and leaves MainCam at 0x1FF.
		Assert.Equal((1 << 10) | (1 << 9), ui.cullingMask);
		Assert.Equal(0x1FF, main.cullingMask);

		GameObject hud = Make("Hud");
		Camera hudCam = hud.AddComponent<Camera>();
		hud.AddComponent<MPCameraController>().isHUDCam = true;
		hud.AddComponent<CopyCamera>().target = main;
		hud.SetActive(true);
		main.orthographicSize = 7;
		Run(Dt);
		// The HUD camera under MPCameraController gets every layer but 9, and CopyCamera carries
		// main's orthographicSize of 7 over after a frame.
		Assert.Equal(~(1 << 9), hudCam.cullingMask);
		Assert.Equal(7, hudCam.orthographicSize);
	}

	/// <summary>
	/// Builds a plane whose renderer holds a one-second MovieTexture, plus an inactive Recorder
	/// target. The splash tests expect that target to be activated and pinged when playback ends.
	/// </summary>
	static GameObject videoPlane(out Recorder target)
	{
		GameObject plane = Make("Plane");
		plane.AddComponent<Renderer>().material.mainTexture = new MovieTexture(1f);
		plane.AddComponent<AudioSource>();
		target = Add<Recorder>("Target");
		target.gameObject.SetActive(false);
		return plane;
	}

	[Fact]
	public void SplashesEndOnTheirTargetAndScenesLoad()
	{
		Recorder pinged = Add<Recorder>("Pinged");
		GameObject keeper = Make("Keeper");
		MessageOnLevelLoad onLoad = keeper.AddComponent<MessageOnLevelLoad>();
		onLoad.message = "Ping";
		onLoad.target = pinged.gameObject;
		keeper.SetActive(true);
		// MessageOnLevelLoad sends once on activation and again on each later level load, so
		// pinged counts 2 after Intro and 3 after Menus.
		Assert.Single(pinged.calls);

		Recorder a, b, c;
		SplashVideo video = Add<SplashVideo>("Video");
		video.gameObject.SetActive(false);
		video.planePC = videoPlane(out a);
		video.target = a.gameObject;
		video.functionEvent = "Ping";
		PlateformSplashVideo other = Add<PlateformSplashVideo>("Other");
		other.gameObject.SetActive(false);
		other.planePC = videoPlane(out b);
		other.target = b.gameObject;
		other.functionEvent = "Ping";
		XBOVideoPlaybackWrapper xbo = Add<XBOVideoPlaybackWrapper>("Xbo");
		xbo.gameObject.SetActive(false);
		// This plane is not assigned to the Xbo wrapper. Its target is activated and pinged within
		// the first frame, while a and b wait for their one-second movies.
		videoPlane(out c);
		xbo.target = c.gameObject;
		xbo.functionEvent = "Ping";
		foreach (Component v in new Component[] { video, other, xbo })
		{
			v.gameObject.SetActive(true);
		}
		Run(Dt);
		Assert.True(c.gameObject.activeSelf);
		Assert.Single(c.calls);
		Assert.False(a.gameObject.activeSelf || b.gameObject.activeSelf);
		Run(1f);
		Assert.Equal(new[] { "Ping" }, a.calls);
		Assert.Equal(new[] { "Ping" }, b.calls);

		SplashImage splash = Add<SplashImage>("Splash");
		splash.gameObject.SetActive(false);
		splash.splashDuration = 1f;
		splash.sceneToLoad = "Intro";
		splash.gameObject.SetActive(true);
		// With splashDuration 1, nothing is loaded after 0.875 s but Intro is loaded after 1.125
		// s, and the splash object is gone by then.
		Run(0.875f);
		Assert.NotEqual("Intro", Application.loadedLevelName);
		Run(0.25f);
		Assert.Equal("Intro", Application.loadedLevelName);
		Assert.False(splash);
		Assert.Equal(2, pinged.calls.Count);

		ChangeScene change = Add<ChangeScene>("Change");
		change.sceneToLoad = "Menus";
		// loadNextScene starts the load, and the load has finished by the next frame.
		change.SendMessage("loadNextScene");
		Run(Dt);
		Assert.Equal("Menus", Application.loadedLevelName);
		Assert.Equal(3, pinged.calls.Count);
	}

	[Fact]
	public void SpritesBlinkFadeSwapAndSort()
	{
		GameObject go = Make("Sprite");
		SpriteRenderer sprite = go.AddComponent<SpriteRenderer>();
		SpriteBlinker blinker = go.AddComponent<SpriteBlinker>();
		blinker.blinkColor = Color.red;
		go.AddComponent<RendererSortingLayer>().sortingOrder = 3;
		go.SetActive(true);
		Assert.Equal(3, sprite.sortingOrder);
		// The blinker turns the sprite red after one second and back to opaque white after two.
		Run(1f);
		Assert.Equal(Color.red, sprite.color);
		Run(1f);
		Assert.Equal(new Color(1, 1, 1, 1), sprite.color);
		blinker.enabled = false;

		go.SetActive(false);
		SpriteFader fader = go.AddComponent<SpriteFader>();
		// The fader is added disabled. FadeIn takes alpha from 1 to 0 over 0.5 s, passing 0.5 at
		// the midpoint, and the fader ends disabled. FadeOut brings alpha back to 1 in the same
		// time.
		fader.enabled = false;
		go.SetActive(true);
		go.SendMessage("FadeIn");
		Run(0.25f);
		Assert.Equal(0.5f, sprite.color.a);
		Run(0.25f);
		Assert.Equal(0f, sprite.color.a);
		Assert.False(fader.enabled);
		go.SendMessage("FadeOut");
		Run(0.5f);
		Assert.Equal(1f, sprite.color.a);

		GameObject swap = Make("Swap");
		SpriteSwapper swapper = swap.AddComponent<SpriteSwapper>();
		swapper.baseSprite = sprite;
		swapper.activeSprite = Add<SpriteRenderer>("Active");
		swap.SetActive(true);
		Assert.True(sprite.enabled);
		Assert.False(swapper.activeSprite.enabled);
		// The swapper starts with baseSprite shown and activeSprite hidden, and has swapped them
		// by 1.125 s.
		Run(1.125f);
		Assert.False(sprite.enabled);
		Assert.True(swapper.activeSprite.enabled);
	}

	[Fact]
	public void TextsShowFpsAndCopies()
	{
		GameObject popup = Make("Fps");
		TextMesh text = popup.AddComponent<TextMesh>();
		TextMesh shadow = Add<TextMesh>("Shadow", popup);
		popup.AddComponent<FPSDisplay>().popup = popup;
		popup.SetActive(true);
		TextMesh copy = Add<TextMesh>("Copy");
		copy.gameObject.SetActive(false);
		copy.gameObject.AddComponent<CopyTextMesh>().source = popup;
		copy.gameObject.SetActive(true);
		// FPSDisplay writes the frame rate as a parseable number into the popup's TextMesh and
		// into its Shadow child. It tints the text from red toward yellow by fps/60, and only the
		// green channel is compared, to two digits.
		Run(Dt);
		float fps = float.Parse(text.text);
		Assert.True(fps > 0);
		Assert.Equal(text.text, shadow.text);
		Assert.Equal(Color.Lerp(Color.red, Color.yellow, fps / 60).g, text.color.g, 2);
		Run(Dt);
		// The copy is checked only after a second frame has run.
		Assert.Equal(text.text, copy.text);
	}
}
