/*
 * Spawns a random stone prefab at this object's position in an endless chain, where each Spawn
 * reschedules itself after a stepped delay taken from GameMaster settings.
 */
using UnityEngine;

public class SpawningStonesScript : MonoBehaviour {
	
	void Start () {
		Spawn ();
	}

	void Spawn () {
		// The integer Random.Range excludes its upper bound, so this picks index 0, 1 or 2.
		Instantiate (GameMaster.objStones [Random.Range (0, 3)], transform.position, Quaternion.identity);
		Invoke ("Spawn", GameMaster.spawnMinStones + espacio ());
	}

	float espacio ()
	{
		// The draw's third of min..max sets the step. If min equals max, every bound equals min,
		// so the result is one distance.
		float random = Random.Range (GameMaster.spawnMinStones, GameMaster.spawnMaxStones);
		float sectorspace1 = (GameMaster.spawnMinStones + ((GameMaster.spawnMaxStones -  GameMaster.spawnMinStones) / 3)*1);
		float sectorspace2 = (GameMaster.spawnMinStones + ((GameMaster.spawnMaxStones -  GameMaster.spawnMinStones) / 3)*2);
		float sectorspace3 = (GameMaster.spawnMinStones + ((GameMaster.spawnMaxStones -  GameMaster.spawnMinStones) / 3)*3);
		float space = 0;
		if (random <= sectorspace1)
		{
				space = (GameMaster.distanciaspawnStones * 1);
		}
		else if (random <= sectorspace2)
		{
				space = (GameMaster.distanciaspawnStones * 2);
		} else if (random <= sectorspace3) {
				space = (GameMaster.distanciaspawnStones * 3);
		}
		return space;
	}
}
