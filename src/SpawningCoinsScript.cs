/*
 * Spawns coin prefabs at this object's position in an endless chain, where each Spawn schedules
 * the next after a stepped delay drawn from GameMaster settings.
 */
using UnityEngine;

public class SpawningCoinsScript : MonoBehaviour {
	
	void Start () {
		Spawn ();
	}

	void Spawn () {
		Instantiate (GameMaster.objCois [GameMaster.NroSpawnCois], transform.position, Quaternion.identity);
		// The delay is the minimum plus one, two or three coin distances.
		Invoke ("Spawn", GameMaster.spawnMinCois + espacio ());
	}

	float espacio ()
	{
		// Min..max is split into thirds to pick the step. For example, with min 1 and max 4 the
		// bounds are 2, 3 and 4, and a draw of 2.5 gives two distances.
		float random = Random.Range (GameMaster.spawnMinCois, GameMaster.spawnMaxCois);
		float sectorspace1 = (GameMaster.spawnMinCois + ((GameMaster.spawnMaxCois -  GameMaster.spawnMinCois) / 3)*1);
		float sectorspace2 = (GameMaster.spawnMinCois + ((GameMaster.spawnMaxCois -  GameMaster.spawnMinCois) / 3)*2);
		float sectorspace3 = (GameMaster.spawnMinCois + ((GameMaster.spawnMaxCois -  GameMaster.spawnMinCois) / 3)*3);
		float space = 0;
		if (random <= sectorspace1)
		{
				space = (GameMaster.distanciaspawnCois * 1);
		}
		else if (random <= sectorspace2)
		{
				space = (GameMaster.distanciaspawnCois * 2);
		} else if (random <= sectorspace3) {
				space = (GameMaster.distanciaspawnCois * 3);
		}
		return space;
	}
}
