// Plays the host's part on the engine stand-in: lays out the game scene's objects, runs frames and
// delivers what the player and the ad service would, then prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;

// The prefab arrays are set before any frame runs, because each script's Start runs in the first
// frame. Instantiate names each clone after its prefab plus "(Clone)", which the final loop
// filters on.
GameMaster.objCois = new [] { new GameObject ("Coin") };
GameMaster.objStones = new [] { new GameObject ("Stone"), new GameObject ("Rock"), new GameObject ("Boulder") };
GameMaster.objTerreno = new [] { new GameObject ("Ground") };
GameMaster.triggersLvls = new [] { new GameObject ("LvlTrigger") };
Place<SpawningCoinsScript> ("CoinSpawner", 12f, 1f);
Place<SpawningStonesScript> ("StoneSpawner", 12f, -2f);
Place<SpawningTerrenoScript> ("GroundSpawner", 14f, -4f);
Place<SpawningLvlupTrigger> ("LvlSpawner", 12f, 0f);
Place<HUDScript> ("Main Camera", 0f, 0f);
var powerUp = Place<PowerUpScript> ("PowerUp", 3f, 0f);
powerUp.gameObject.AddComponent<AudioSource> ();
powerUp.spriteRenderer = powerUp.gameObject.AddComponent<SpriteRenderer> ();
// The player is only a tagged Collider2D, delivered as the argument of the OnTriggerEnter2D
// message below.
var player = Place<Collider2D> ("Player", 0f, -2f);
player.gameObject.tag = "Player";
var pause = Place<PauseScript> ("Pause", -7f, 4f);
pause.myRenderer = pause.gameObject.AddComponent<SpriteRenderer> ();
var ad = Place<OnAdShownScript> ("AdSpace", 5f, 4f);

// Each Run(3f) is 96 frames of 1/32 s.
Engine.Run (3f);
powerUp.gameObject.SendMessage ("OnTriggerEnter2D", player);
GameMaster.LvlUp = true;
Engine.Run (3f);
// The first OnMouseUp pauses and the second resumes. While paused, Run(2f) still runs 64 frames,
// but game time grows by the frame length times Time.timeScale.
pause.gameObject.SendMessage ("OnMouseUp");
Console.WriteLine ("paused, time scale " + Time.timeScale);
Engine.Run (2f);
pause.gameObject.SendMessage ("OnMouseUp");
Engine.Run (2f);
ad.gameObject.SendMessage ("OnAdShown");

foreach (var spawned in Engine.objects.Where (g => g.name.EndsWith ("(Clone)")))
	Console.WriteLine ("spawned " + spawned.name + " at " + Show (spawned.transform.position));
// This is true once the power-up's object is destroyed, since Destroy takes it out of
// Engine.objects, which Find searches.
Console.WriteLine ("power-up collected: " + (GameObject.Find ("PowerUp") == null));
Console.WriteLine ("score " + HUDScript.playerScore);
Console.WriteLine ("AdSpace after the ad at " + Show (ad.transform.position));

static T Place<T> (string name, float x, float y) where T : Component, new ()
{
	var gameObject = new GameObject (name);
	gameObject.transform.position = new Vector3 (x, y, 0f);
	return gameObject.AddComponent<T> ();
}

static string Show (Vector3 p) { return "(" + p.x + ", " + p.y + ")"; }
