using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the stand-in's scene, run one at a time.
public class GameTests {
	public GameTests ()
	{
		// This clears the previous test's objects and timers and sets loadedLevel to 0, which the
		// scene-load tests expect before their click or key press.
		Application.LoadLevel (0);
		Time.timeScale = 1f;
	}

	static T Attach<T> (string name, string tag = null) where T : Component, new ()
	{
		return new GameObject (name) { tag = tag }.AddComponent<T> ();
	}

	/// <summary>
	/// Component.audio looks up an AudioSource with GetComponent, so one is added. T needs a public
	/// field named myRenderer: without one, GetField gives null and SetValue throws.
	/// </summary>
	static T Button<T> () where T : MonoBehaviour, new ()
	{
		var boton = Attach<T> ("Boton");
		boton.gameObject.AddComponent<AudioSource> ();
		typeof (T).GetField ("myRenderer").SetValue (boton, boton.gameObject.AddComponent<SpriteRenderer> ());
		return boton;
	}

	static PowerUpScript PowerUp ()
	{
		var powerUp = Attach<PowerUpScript> ("PowerUp");
		powerUp.gameObject.AddComponent<AudioSource> ();
		powerUp.spriteRenderer = powerUp.gameObject.AddComponent<SpriteRenderer> ();
		powerUp.Audio1 = new AudioClip ();
		return powerUp;
	}

	static int Count (string name) { return Engine.objects.Count (g => g.name == name); }

	static string Logged (Action action)
	{
		var log = new StringWriter ();
		var console = Console.Out;
		Console.SetOut (log);
		action ();
		Console.SetOut (console);
		return log.ToString ();
	}

	static void AssertSpawnsWhileAlive<T> (string clone) where T : MonoBehaviour, new ()
	{
		var spawner = Attach<T> ("Spawner");
		spawner.transform.position = new Vector3 (7f, -1f, 0f);
		// Run(Engine.frame) is exactly one frame, enough for Start to put the first clone at the
		// spawner's position.
		Engine.Run (Engine.frame);
		Assert.Equal (new Vector3 (7f, -1f, 0f), GameObject.Find (clone).transform.position);
		Engine.Run (5f);
		Assert.True (Count (clone) >= 2);
		// Destroy drops the spawner's pending timers, and Update reaches only behaviours whose
		// object is still in Engine.objects, so the count must then hold for five seconds.
		GameObject.Destroy (spawner.gameObject);
		int spawned = Count (clone);
		Engine.Run (5f);
		Assert.Equal (spawned, Count (clone));
	}

	[Fact]
	public void CoinsSpawnTheChosenPrefab ()
	{
		GameMaster.objCois = new [] { new GameObject ("Other"), new GameObject ("Coin") };
		// This picks index 1. If index 0 were used, the clone would be Other(Clone), and Find
		// would give null.
		GameMaster.NroSpawnCois = 1;
		AssertSpawnsWhileAlive<SpawningCoinsScript> ("Coin(Clone)");
	}

	[Fact]
	public void StonesSpawn ()
	{
		// All three prefabs share one name, so the clone name is the same whichever index is
		// drawn.
		GameMaster.objStones = new [] { new GameObject ("Stone"), new GameObject ("Stone"), new GameObject ("Stone") };
		AssertSpawnsWhileAlive<SpawningStonesScript> ("Stone(Clone)");
	}

	[Fact]
	public void GroundSpawnsTheChosenPrefab ()
	{
		GameMaster.objTerreno = new [] { new GameObject ("Other"), new GameObject ("Ground") };
		GameMaster.NroSpawnTerreno = 1;
		AssertSpawnsWhileAlive<SpawningTerrenoScript> ("Ground(Clone)");
	}

	[Fact]
	public void EspacioGivesOneTwoOrThreeDistanceSteps ()
	{
		// espacio is private, so it is called through reflection on fresh instances that never ran
		// Start.
		var espacio = typeof (SpawningCoinsScript).GetMethod ("espacio", BindingFlags.Instance | BindingFlags.NonPublic);
		var spaces = Enumerable.Range (0, 200).Select (i => (float)espacio.Invoke (new SpawningCoinsScript (), null));
		Assert.Equal (new [] { 1f, 2f, 3f }, spaces.Distinct ().OrderBy (s => s));
	}

	[Fact]
	public void OneLevelUpSpawnsOneTrigger ()
	{
		GameMaster.triggersLvls = new [] { new GameObject ("Trigger") };
		Attach<SpawningLvlupTrigger> ("LvlUp");
		GameMaster.LvlUp = true;
		// Half a second is 16 frames. One clone and LvlUp back at false mean one spawn per
		// level-up, not one per frame.
		Engine.Run (0.5f);
		Assert.Equal (1, Count ("Trigger(Clone)"));
		Assert.False (GameMaster.LvlUp);
	}

	[Fact]
	public void PlayerCollectsThePowerUp ()
	{
		var hud = Attach<HUDScript> ("Main Camera");
		var powerUp = PowerUp ();
		// This first frame runs HUDScript.Start, which zeroes the score before the collision adds
		// 5.
		Engine.Run (Engine.frame);
		powerUp.gameObject.SendMessage ("OnTriggerEnter2D", Attach<Collider2D> ("Player", "Player"));
		Assert.Same (powerUp.Audio1, powerUp.audio.playedClip);
		Assert.Equal (5, HUDScript.playerScore);
		Assert.False (powerUp.spriteRenderer.enabled);
		// Run(0.4f) is 13 frames (0.40625 s) and Run(0.1f) 4 more (0.53125 s in all), so removal
		// must fall due inside that window.
		Engine.Run (0.4f);
		Assert.NotNull (GameObject.Find ("PowerUp"));
		Engine.Run (0.1f);
		Assert.Null (GameObject.Find ("PowerUp"));
	}

	[Fact]
	public void OnlyThePlayerCollects ()
	{
		Attach<HUDScript> ("Main Camera");
		var powerUp = PowerUp ();
		Engine.Run (Engine.frame);
		powerUp.gameObject.SendMessage ("OnTriggerEnter2D", Attach<Collider2D> ("Stone", "Enemy"));
		Assert.Equal (0, HUDScript.playerScore);
		Assert.Null (powerUp.audio.playedClip);
		Assert.True (powerUp.spriteRenderer.enabled);
	}

	[Fact]
	public void MusicButtonRestoresAndToggles ()
	{
		// The stored 0 means muted, so Start must silence the AudioSource and show notaOFF.
		PlayerPrefs.SetFloat ("VolumenMusica", 0f);
		var boton = Button<BotonMusica> ();
		boton.notaON = new Sprite ();
		boton.notaOFF = new Sprite ();
		Engine.Run (Engine.frame);
		Assert.Equal (0f, boton.audio.volume);
		Assert.Same (boton.notaOFF, boton.myRenderer.sprite);
		boton.gameObject.SendMessage ("OnMouseDown");
		// OnMouseDown only tints the button; OnMouseUp toggles the sound, stores the new state and
		// restores white.
		Assert.Equal (new Color (0.5f, 0f, 0f, 1f), boton.myRenderer.color);
		boton.gameObject.SendMessage ("OnMouseUp");
		Assert.Equal (1f, boton.audio.volume);
		Assert.Same (boton.notaON, boton.myRenderer.sprite);
		Assert.Equal (1f, PlayerPrefs.GetFloat ("VolumenMusica"));
		Assert.Equal (new Color (1f, 1f, 1f, 1f), boton.myRenderer.color);
		PlayerPrefs.DeleteKey ("VolumenMusica");
		// With the key deleted, a new button starts at full volume, so a missing value counts as
		// on.
		var nueva = Button<BotonMusica> ();
		Engine.Run (Engine.frame);
		Assert.Equal (1f, nueva.audio.volume);
	}

	[Fact]
	public void OtherStoredMusicVolumeChangesNothing ()
	{
		// 0.5 is neither stored state, so a click leaves the AudioSource default of 1, no sprite
		// and the stored value unchanged.
		PlayerPrefs.SetFloat ("VolumenMusica", 0.5f);
		var boton = Button<BotonMusica> ();
		Engine.Run (Engine.frame);
		boton.gameObject.SendMessage ("OnMouseUp");
		Assert.Equal (1f, boton.audio.volume);
		Assert.Null (boton.myRenderer.sprite);
		Assert.Equal (0.5f, PlayerPrefs.GetFloat ("VolumenMusica"));
	}

	[Fact]
	public void SoundButtonSetsThePowerUpVolume ()
	{
		PlayerPrefs.SetFloat ("VolumenSonido", 1f);
		var boton = Button<BotonSonido> ();
		boton.parlanteON = new Sprite ();
		boton.parlanteOFF = new Sprite ();
		Attach<HUDScript> ("Main Camera");
		var powerUp = PowerUp ();
		var player = Attach<Collider2D> ("Player", "Player");
		Engine.Run (Engine.frame);
		Assert.Same (boton.parlanteON, boton.myRenderer.sprite);
		boton.gameObject.SendMessage ("OnMouseUp");
		Assert.Same (boton.parlanteOFF, boton.myRenderer.sprite);
		// No frame runs between the two collisions, so the power-up is still in the scene for the
		// second one.
		powerUp.gameObject.SendMessage ("OnTriggerEnter2D", player);
		Assert.Equal (0f, powerUp.audio.playedVolume);
		boton.gameObject.SendMessage ("OnMouseUp");
		Assert.Equal (1f, PlayerPrefs.GetFloat ("VolumenSonido"));
		powerUp.gameObject.SendMessage ("OnTriggerEnter2D", player);
		Assert.Equal (1f, powerUp.audio.playedVolume);
	}

	static void AssertLoadsAfterClick<T> (int level) where T : MonoBehaviour, new ()
	{
		var boton = Button<T> ();
		var click = new AudioClip ();
		typeof (T).GetField ("audioClip").SetValue (boton, click);
		boton.gameObject.SendMessage ("OnMouseUp");
		Assert.Same (click, boton.audio.playedClip);
		// Run(0.25f) is exactly 8 frames, so the load must fall due after more than 0.25 s and by
		// 0.5 s.
		Engine.Run (0.25f);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Run (0.25f);
		Assert.Equal (level, Application.loadedLevel);
	}

	[Fact]
	public void StartLoadsTheGameScene () { AssertLoadsAfterClick<BotonStart> (2); }

	[Fact]
	public void SocialLoadsTheSocialScene () { AssertLoadsAfterClick<botonSocial> (3); }

	[Fact]
	public void PauseStopsGameTimeUntilTheNextRelease ()
	{
		GameMaster.objCois = new [] { new GameObject ("Coin") };
		GameMaster.NroSpawnCois = 0;
		Attach<SpawningCoinsScript> ("Coins");
		var pause = Button<PauseScript> ();
		// This frame's Start spawns the first coin.
		Engine.Run (Engine.frame);
		pause.gameObject.SendMessage ("OnMouseUp");
		Assert.Equal (new Color (1f, 0f, 0f, 1f), pause.myRenderer.color);
		Assert.Equal (1E-05f, Time.timeScale);
		// While paused, 320 frames add 320 × 1/32 × 1E-05, about 0.0001 s, of game time, far below
		// spawnMinCois.
		Engine.Run (10f);
		Assert.Equal (1, Count ("Coin(Clone)"));
		pause.gameObject.SendMessage ("OnMouseUp");
		Assert.Equal (1f, Time.timeScale);
		Engine.Run (4f);
		Assert.True (Count ("Coin(Clone)") >= 2);
	}

	[Fact]
	public void BackKeyLoadsTheSceneOrQuits ()
	{
		Attach<BackButtonGameOverScript> ("Back");
		Engine.Run (Engine.frame);
		Assert.Equal (0, Application.loadedLevel);
		// GetKeyDown stays true for the next frame only, because Run clears the keys after Update.
		// Each load empties the scene, so the earlier back script is gone before the next one is
		// attached.
		Input.Press (KeyCode.Escape);
		Engine.Run (Engine.frame);
		Assert.Equal (1, Application.loadedLevel);
		Attach<BackButtonSocial> ("Back");
		Input.Press (KeyCode.Escape);
		Engine.Run (Engine.frame);
		Assert.Equal (2, Application.loadedLevel);
		Attach<BackScript> ("Back");
		Input.Press (KeyCode.Escape);
		Engine.Run (Engine.frame);
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void LoginAndLogoutReachTheSocialPlugin ()
	{
		var log = Logged (() => {
			Attach<BtnLoginSocial> ("Login").gameObject.SendMessage ("OnMouseUp");
			Attach<BtnLogOut> ("Logout").gameObject.SendMessage ("OnMouseUp");
		});
		Assert.Contains ("FacebookSNS.Login()", log);
		Assert.Contains ("FacebookSNS.Logout()", log);
	}

	[Fact]
	public void FeedPostsThePromoMessage ()
	{
		var log = Logged (() => Attach<BtnFeedSocial> ("Feed").gameObject.SendMessage ("OnMouseUp"));
		// The pattern asks for five arguments: the second and fourth are https links, and the
		// fourth ends in .jpg.
		Assert.Matches (@"FacebookSNS\.PostMessage\([^,]+, https://\S+, [^,]+, https://\S+\.jpg, [^,]+\)", log);
	}

	[Fact]
	public void PostScorePostsThePlayersScoreAfterTheSceneLoad ()
	{
		Attach<HUDScript> ("Main Camera");
		var first = PowerUp ();
		var second = PowerUp ();
		var player = Attach<Collider2D> ("Player", "Player");
		Engine.Run (Engine.frame);
		first.gameObject.SendMessage ("OnTriggerEnter2D", player);
		second.gameObject.SendMessage ("OnTriggerEnter2D", player);
		// This load empties the scene, so posting 10 (two power-ups at 5 each) works only because
		// playerScore is static.
		Application.LoadLevel (3);
		var log = Logged (() => Attach<BtnPostScore> ("Post").gameObject.SendMessage ("OnMouseUp"));
		Assert.Contains ("FacebookSNS.PostScore(10)", log);
	}

	[Fact]
	public void AdShownMovesTheBannerAndTheObject ()
	{
		var ad = Attach<OnAdShownScript> ("Ad");
		ad.transform.position = new Vector3 (2f, 1f, 0f);
		var log = Logged (() => ad.gameObject.SendMessage ("OnAdShown"));
		Assert.Contains ("AdmobAd.RepositionBannerAd(Bottom, " + Screen.width / 2 + ", " + Screen.height / 2 + ")", log);
		Assert.Equal (new Vector3 (2f, -3.6f, 0f), ad.transform.position);
	}

	[Fact]
	public void ScoreListSortsAscendingWithNullFirst ()
	{
		var list = new List<scoreList> { new scoreList { score = 30 }, null, new scoreList { score = 10 } };
		// The default comparer puts null first without calling CompareTo, so the last assert
		// checks scoreList's own handling of null.
		list.Sort ();
		Assert.Null (list [0]);
		Assert.Equal (new [] { 10, 30 }, list.Skip (1).Select (entry => entry.score));
		Assert.True (list [1].CompareTo (null) > 0);
	}
}
