/*
 * Builds the game's whole object tree in code. Build first creates the canvases and the fade, then
 * the four view panels, each with its sub-panels and wired fields. It goes on to the panel
 * switcher, the game, the 3D car and ground manager, the chaser with its two trigger boxes, and
 * the debug tools. Small helpers create a named child under a parent and add a component to it.
 * Some steps depend on order: parents must exist before children, and private fields are set by
 * reflection before the root is activated.
 */
using System;
using Ixrivia.Test;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built in code as the scene file would hold it. It is built under an inactive
/// root that is then activated, so everything wakes together.
/// </summary>
public static class Scene
{
	public static void Build()
	{
		var root = new GameObject("Scene");
		root.SetActive(false);
		var scene = root.transform;

		Add<BackgroundCanvas>("BackgroundCanvas", scene);
		var foreground = Add<ForegroundCanvas>("ForegroundCanvas", scene).transform;
		var operable = Add<OperableCanvas>("OperableCanvas", scene);
		operable.gameObject.AddComponent<GraphicRaycaster>();
		// The fade starts as opaque black, so it covers the screen from the first frame.
		Add<Fade>("Fade", foreground).GetComponent<Image>().color = new Color(0, 0, 0, 1);
		Add<ErrorViewer>("ErrorViewer", foreground);

		// Each panel gets its sub-panels through Sub, so their GameObjects are named after their
		// types, such as BackgroundPanel or OperablePanel.
		var wakeup = Panel<WakeupPanel>("Wakeup", scene);
		Add<Image>("Logo", Sub<BackgroundPanel>(wakeup));
		wakeup.startButton = Add<UIButton>("StartButton", Sub<OperablePanel>(wakeup));

		var home = Panel<HomePanel>("Home", scene);
		home.bestScoreLabel = Add<UILabel>("BestScoreLabel", Sub<ForegroundPanel>(home));
		var homeOperable = Sub<OperablePanel>(home);
		home.startButton = Add<UIButton>("StartButton", homeOperable);
		// Speeds run from 0.05 to 0.5 units per frame, matching GameSetting's units; the time
		// slider runs from 5 to 60.
		home.minSpeedSlider = Slider("MinSpeedSlider", homeOperable, 0.05f, 0.5f);
		home.minSpeedLabel = Add<UILabel>("MinSpeedLabel", homeOperable);
		home.maxSpeedSlider = Slider("MaxSpeedSlider", homeOperable, 0.05f, 0.5f);
		home.maxSpeedLabel = Add<UILabel>("MaxSpeedLabel", homeOperable);
		home.timeSlider = Slider("TimeSlider", homeOperable, 5, 60);
		home.timeLabel = Add<UILabel>("TimeLabel", homeOperable);

		var play = Panel<PlayPanel>("Play", scene);
		var playForeground = Sub<ForegroundPanel>(play);
		play.scoreLabel = Add<UILabel>("ScoreLabel", playForeground);
		play.currentSpeedLabel = Add<UILabel>("CurrentSpeedLabel", playForeground);

		var result = Panel<ResultPanel>("Result", scene);
		var resultForeground = Sub<ForegroundPanel>(result);
		result.currentScoreLabel = Add<UILabel>("CurrentScoreLabel", resultForeground);
		var rank = Add<RankComponent>("Rank", Create("RankTable", resultForeground));
		rank.rankTextLabel = Add<Text>("RankText", rank.transform);
		rank.scoreValueLabel = Add<Text>("ScoreValue", rank.transform);
		rank.rankinLabel = Add<Text>("RankIn", rank.transform);
		// The rank template's RankIn label starts with the text NEW.
		rank.rankinLabel.text = "NEW";
		result.rankOriginalObject = rank;
		var resultOperable = Sub<OperablePanel>(result);
		result.closeButton = Add<UIButton>("CloseButton", resultOperable);
		result.shareButton = Add<UIButton>("ShareButton", resultOperable);

		var panels = Add<Panels>("Panels", scene);
		// Panels holds two private first-panel fields: Wakeup is the one for release, and Home is
		// the one for debug.
		SetField(panels, "releaseFirstPanel", wakeup);
		SetField(panels, "debugFirstPanel", home);
		Add<Game>("Game", scene);

		var manager = Add<Manager3D>("Manager3D", scene);
		// The car gets a Model child and two drift particle systems, one for each side.
		manager.car = Add<CarComponent>("Car", manager.transform);
		manager.car.model = Create("Model", manager.car.transform);
		manager.car.driftParticles.Add(Add<ParticleSystem>("DriftLeft", manager.car.transform));
		manager.car.driftParticles.Add(Add<ParticleSystem>("DriftRight", manager.car.transform));
		manager.groundManager = Add<GroundManagerComponent>("GroundManager", manager.transform);
		var prefabs = Create("Prefabs", scene);
		// The prefab holder is inactive, so the template ground tile under it does not wake along
		// with the scene when the root is activated.
		prefabs.gameObject.SetActive(false);
		var ground = Add<GroundComponent>("Ground", prefabs);
		ground.gameObject.AddComponent<Collider>();
		ground.model = Add<MeshRenderer>("Model", ground.transform);
		manager.groundManager.groundPrefab = ground;

		// The chaser sits on the track's diagonal level with the car; tiles reach the generator
		// about six tiles ahead of it. The destroyer lies behind it just below the track, so only
		// the tiles dropped several tiles behind the car reach it, and never a new round's first
		// tiles while the chaser is still where the last round ended.
		var chaser = Add<PlayerChaserComponent>("Chaser", scene);
		chaser.car = manager.car;
		Trigger<GroundGenerator>("GroundGenerator", chaser.transform, new Vector3(-7.5f, 0, 7.5f));
		Trigger<GroundDestroyer>("GroundDestroyer", chaser.transform, new Vector3(6, -1, -6));

		// The develop objects hang under the operable canvas, and each test button is wired
		// straight to a method on its test component.
		var develop = Add<DevelopComponent>("Develop", operable.transform);
		var adMobTest = Add<AdMobTest>("AdMobTest", develop.transform);
		SetField(adMobTest, "interstitialReadyLabel", Add<Text>("InterstitialReadyLabel", adMobTest.transform));
		Button("ShowBanner", adMobTest.transform, adMobTest.ShowBanner);
		Button("HideBanner", adMobTest.transform, adMobTest.HideBanner);
		Button("RequestInterstitial", adMobTest.transform, adMobTest.RequestInterstitial);
		Button("ShowInterstitial", adMobTest.transform, adMobTest.ShowInterstitial);
		var shareTest = Add<ShareTest>("ShareTest", develop.transform);
		Button("OpenShareMenu", shareTest.transform, shareTest.OpenShareMenu);
		develop.developObjects.Add(adMobTest.gameObject);
		develop.developObjects.Add(shareTest.gameObject);

		// Activation comes last, once every field has been set.
		root.SetActive(true);
	}

	private static Transform Create(string name, Transform parent)
	{
		var gameObject = new GameObject(name);
		// The new object is parented before it is returned, so callers can chain further children
		// onto it.
		gameObject.transform.SetParent(parent);
		return gameObject.transform;
	}

	private static T Add<T>(string name, Transform parent) where T : Component
	{
		return Create(name, parent).gameObject.AddComponent<T>();
	}

	private static T Panel<T>(string name, Transform parent) where T : ViewPanelBase
	{
		var panel = Add<T>(name, parent);
		// Every panel is sized to the full screen as FrameworkSetting reports it.
		panel.GetComponent<RectTransform>().sizeDelta = FrameworkSetting.GetScreenSize();
		return panel;
	}

	private static Transform Sub<T>(Component panel) where T : SubPabelBase
	{
		return Add<T>(typeof(T).Name, panel.transform).transform;
	}

	private static UISlider Slider(string name, Transform parent, float minValue, float maxValue)
	{
		var slider = Add<UISlider>(name, parent);
		slider.GetComponent<Slider>().minValue = minValue;
		slider.GetComponent<Slider>().maxValue = maxValue;
		// The range is set first, then the value, so each slider starts at its range's minimum.
		slider.value = minValue;
		return slider;
	}

	private static void Button(string name, Transform parent, Action onClick)
	{
		Add<Button>(name, parent).onClick.AddListener(onClick);
	}

	private static void Trigger<T>(string name, Transform parent, Vector3 position) where T : Component
	{
		var trigger = Add<T>(name, parent);
		trigger.gameObject.AddComponent<Collider>().isTrigger = true;
		trigger.transform.localPosition = position;
		// Each trigger box is 8 by 8 units across the ground and 1 unit tall, centred on its
		// position relative to the chaser.
		trigger.transform.localScale = new Vector3(8, 1, 8);
	}

	/// <summary>
	/// Sets a private [SerializeField] field by its name, as the engine's scene loading does.
	/// </summary>
	private static void SetField(object target, string name, object value)
	{
		// If there is no private instance field by that name, GetField returns null and the
		// SetValue call throws.
		target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
	}
}
