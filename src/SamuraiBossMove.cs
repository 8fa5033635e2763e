/*
 * Trigger callbacks only raise flags, and each FixedUpdate turns them into action: it moves the
 * boss left at ScrollingRoad.Speed, plays the attack animation with a delayed cutting effect, or,
 * on a hit, counts the kill, spawns blood and removes the boss 3 s later. The kill counter and
 * bonus flag it sets are statics on ShinobiMove, shared with whatever reads them, and the win flag
 * on SetUserWinOrLose stops any further attacks.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The boss: scrolls with the road, attacks a player it touches and dies from kunai or skill hits,
/// counting the kill for SetBonus.
/// </summary>
public class SamuraiBossMove : MonoBehaviour {


	private Rigidbody2D SamuraiBossBody; 
	
	private Animator animSamuraiBoss;
	private bool checkSamuraiBossIsAlive = true; 
	private bool checkSamuraiBossAnimAttack = false;
	private bool checkSamuraiBossAnimDied = false;
	public GameObject Attacked_SamuraiBoss_Effect;

	[SerializeField]
	private GameObject Blood_Effect;


	void Awake() {
		
		animSamuraiBoss = GetComponent<Animator>();
		SamuraiBossBody = GetComponent<Rigidbody2D> ();
		
	}
	
	void FixedUpdate () {

		SamuraiBossMove1 ();
	}


	IEnumerator _LoadEffectAttacked() {
		
		yield return new WaitForSeconds(0.3f);

		Vector3 Temp = transform.position;
		
		// 0.3 s after the attack starts, the cutting effect appears 1.8 to the boss's right and
		// lasts 0.3 s. Its tag makes ShinobiMove take DameOfEnemyBoss.
		Temp.x += 1.8f;
		
		GameObject EXP = Instantiate (Attacked_SamuraiBoss_Effect, Temp, Quaternion.identity) as GameObject;
		
		Destroy (EXP, 0.3f);
		
	}

	void SamuraiBossMove1 () {

		// The velocity is set every step, so the boss moves left exactly as fast as the road
		// scrolls.
		SamuraiBossBody.velocity = new Vector2(-ScrollingRoad.Speed, 0);

		// The flag is cleared, so one touch gives one attack. The attack stops once the boss is
		// dead or the player has won.
		if (checkSamuraiBossAnimAttack && checkSamuraiBossIsAlive && !SetUserWinOrLose.CheckUserWinForEnemyMove) {
			
			checkSamuraiBossAnimAttack = false;
			
			animSamuraiBoss.SetBool ("SamuraiBossAttack", true);
			
			StartCoroutine (_LoadEffectAttacked ());
			
		} else {
			
			animSamuraiBoss.SetBool ("SamuraiBossAttack", false);
			
		}


		// The died flag is cleared here, so the kill is counted once per death.
		if (checkSamuraiBossAnimDied) {
			
			checkSamuraiBossAnimDied = false;
			
			ShinobiMove.SamuraiBossUserKilled ++;

			ShinobiMove.CheckKillSamuraiBossForSetBonus =true;

			checkSamuraiBossIsAlive = false;
			
			// With its collider off, a dead boss raises no more triggers, so it cannot be counted
			// twice.
			gameObject.GetComponent<Collider2D> ().enabled = false;
			
			animSamuraiBoss.SetBool ("SamuraiBossDied", true);
			
			Vector3 position = gameObject.transform.position;
			
			position.x -= 1.3f;
			
			position.y += 1.3f;
			
			GameObject newBlood = Instantiate (Blood_Effect, position, Quaternion.identity) as GameObject;
				
			Destroy (newBlood, 0.3f);
			
			// The dead body stays for 3 s before it is removed.
			Destroy (gameObject, 3);

		}

	}

	void OnTriggerEnter2D(Collider2D Target) {


		if(Target.tag == "DestroyEnemy") {
			
			Destroy(gameObject);
		} else if (Target.tag == "BoyShinobi" || Target.tag == "GirlShinobi") {
			
			checkSamuraiBossAnimAttack = true;
			
		} else if (Target.tag == "Kunai1") {
			
			// Only Kunai1 is destroyed on a hit; every other listed weapon passes through the
			// boss.
			Destroy (Target.gameObject);
			
			checkSamuraiBossAnimDied = true;
			
		} else if(Target.tag == "K1OfKunai3" || Target.tag == "K2OfKunai3" || Target.tag=="K3OfKunai3" || Target.tag == "K4OfKunai3" || Target.tag == "K5OfKunai3"
			|| Target.tag == "LionFireSkill" || Target.tag == "DragonWaterSkill" || Target.tag == "ThunderSkill"
			|| Target.tag == "S1" || Target.tag == "Kunai2" || Target.tag == "Kunai3" || Target.tag == "WindSkill" || Target.tag == "RockSkill") {
			
			checkSamuraiBossAnimDied = true;
	}

   }
}
