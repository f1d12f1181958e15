/*
 * Spawns the terrain prefab that GameMaster selects at this object's position, then keeps
 * rescheduling itself with Invoke after a randomized delay.
 */
using UnityEngine;

public class SpawningTerrenoScript : MonoBehaviour {
	
	void Start () {
		Spawn ();
	}

	void Spawn () {
		Instantiate (GameMaster.objTerreno [GameMaster.NroSpawnTerreno], transform.position, Quaternion.identity);
		// The wait is spawnMinTerreno plus the stepped space, so terrain never spawns sooner than
		// the minimum.
		Invoke ("Spawn", GameMaster.spawnMinTerreno + espacio ());
	}

	float espacio ()
	{
		// For example, with min 2 and max 5 the thirds end at 3, 4 and 5, and a draw of 4.2 falls
		// in the last third, giving three distances.
		float random = Random.Range (GameMaster.spawnMinTerreno, GameMaster.spawnMaxTerreno);
		float sectorspace1 = (GameMaster.spawnMinTerreno + ((GameMaster.spawnMaxTerreno -  GameMaster.spawnMinTerreno) / 3)*1);
		float sectorspace2 = (GameMaster.spawnMinTerreno + ((GameMaster.spawnMaxTerreno -  GameMaster.spawnMinTerreno) / 3)*2);
		float sectorspace3 = (GameMaster.spawnMinTerreno + ((GameMaster.spawnMaxTerreno -  GameMaster.spawnMinTerreno) / 3)*3);
		float space = 0;
		if (random <= sectorspace1)
		{
				space = (GameMaster.distanciaspawnTerreno * 1);
		}
		else if (random <= sectorspace2)
		{
				space = (GameMaster.distanciaspawnTerreno * 2);
		} else if (random <= sectorspace3) {
				space = (GameMaster.distanciaspawnTerreno * 3);
		}
		return space;
	}

}
