using UnityEngine;

/// <summary>
/// Shared state that the spawners, PowerUpScript and SpawningLvlupTrigger read. The prefab arrays
/// are set by the scene.
/// </summary>
public class GameMaster {

	public static GameObject[] objCois, objStones, objTerreno, triggersLvls;
	public static int NroSpawnCois, NroSpawnTerreno;
	// Spawn delays in seconds range from spawnMin to spawnMax; espacio adds 1 to 3 distance steps.
	public static float spawnMinCois = 1f, spawnMaxCois = 4f, distanciaspawnCois = 1f;
	public static float spawnMinStones = 2f, spawnMaxStones = 5f, distanciaspawnStones = 1f;
	public static float spawnMinTerreno = 0f, spawnMaxTerreno = 3f, distanciaspawnTerreno = 1f;
	public static bool LvlUp;

	// BotonSonido saves the sound effects' on/off state as "VolumenSonido": 1 on, 0 off; on until saved.
	public static float VolumenSFX {
		get { return PlayerPrefs.GetFloat ("VolumenSonido", 1f); }
	}
}
