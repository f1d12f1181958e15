/*
 * Spawns the first level-up trigger prefab whenever GameMaster raises its LvlUp flag.
 */
using UnityEngine;

public class SpawningLvlupTrigger : MonoBehaviour {
	

	void Update () {
		if(GameMaster.LvlUp){
			Instantiate (GameMaster.triggersLvls [0], transform.position, Quaternion.identity);
			// Clearing the flag limits it to one spawn per raise.
			GameMaster.LvlUp=false;
		}
	}
}
