/*
 * An enemy that moves left with the road, attacks a shinobi it touches, and dies when hit by a
 * kunai or a skill. OnTriggerEnter2D only sets private flags. Samurai2Move consumes them on each
 * FixedUpdate, playing the attack with a delayed hit effect, or on death adding a kill, signalling
 * a bonus, turning off the collider, spawning the effect for the skill that hit, and destroying
 * itself after 3 seconds. While the user's win flag is set, the enemy plays its died animation
 * with its collider off.
 */
using UnityEngine;
using System.Collections;

public class Samurai2EnemyMove : MonoBehaviour {


	private float SpeedSamurai2Enemy;

	private Rigidbody2D Samurai2EnemyBody; 
	
	private Animator animSamurai2Enemy;
	/// <summary>
	/// Becomes false on death, so a later contact cannot start an attack.
	/// </summary>
	private bool checkSamurai2EnemyIsAlive = true; 
	private bool checkSamurai2EnemyAnimAttack = false;
	private bool checkSamurai2EnemyAnimDied = false;
	public GameObject Attacked_Samurai2_Effect;




	[SerializeField]
	private GameObject Blood_Effect;

	[SerializeField]
	private GameObject WaterSkill_Effect;
	[SerializeField]
	private GameObject ThunderSkill_Effect;

	
	/// <summary>
	/// These pick the effect spawned on death. A kill by LionFireSkill or by a Kunai3 piece sets
	/// none of them, so no effect spawns.
	/// </summary>
	private bool CheckCutingRockThunderWindSkillEffect = false;
	
	private bool CheckCutingWaterSkillEffect = false;
	
	private bool CheckCutingThunderSkillEffect = false;



	// Use this for initialization
	void Start () {



	}

	void Awake() {
		
		animSamurai2Enemy = GetComponent<Animator>();
		Samurai2EnemyBody = GetComponent<Rigidbody2D> ();
		
	}
	
	// Update is called once per frame
	void Update () {

	

	}
	
	void FixedUpdate () {

		Samurai2Move ();
	}




	/// <summary>
	/// Spawns the hit effect 0.3 seconds after the attack, 1.8 units to the right of the enemy, and
	/// removes it 0.3 seconds later.
	/// </summary>
	IEnumerator _LoadEffectAttacked() {
		
		
		
		yield return new WaitForSeconds(0.3f);

		Vector3 Temp = transform.position;
		
		Temp.x += 1.8f;
		
		GameObject EXP = Instantiate (Attacked_Samurai2_Effect, Temp, Quaternion.identity) as GameObject;
		
		Destroy (EXP, 0.3f);
		
		
		
		
	}

	void Samurai2Move () {

	

		Samurai2EnemyBody.velocity = new Vector2(-ScrollingRoad.Speed, 0);

    // The attack bool stays true for one physics step only, because the next step takes the else
    // branch and sets it back to false.
    if (checkSamurai2EnemyAnimAttack && checkSamurai2EnemyIsAlive && !SetUserWinOrLose.CheckUserWinForEnemyMove) {
			
			checkSamurai2EnemyAnimAttack = false;
			
			animSamurai2Enemy.SetBool ("Samurai2EnemyAttack", true);

			
			
			StartCoroutine (_LoadEffectAttacked ());
			
			
		} else {
			
			animSamurai2Enemy.SetBool ("Samurai2EnemyAttack", false);
			
			
		}



		// Runs once per death: the flag is cleared, and the collider is turned off so no further
		// trigger can set it again.
		if (checkSamurai2EnemyAnimDied) {
			
			
			checkSamurai2EnemyAnimDied = false;
			
			
			// A static counter shared by all enemies, reset to 0 by ResetGamePlay.
			ShinobiMove.SamuraiUserKilled ++;

			ShinobiMove.CheckKillSamuraiForSetBonus =true;

			checkSamurai2EnemyIsAlive = false;
			
			
			Collider2D enemyCollider = gameObject.GetComponent<Collider2D> ();
			
			
			
			
			// The collider was enabled when the trigger fired, so toggling it turns it off.
			enemyCollider.enabled = !enemyCollider.enabled;
			
			animSamurai2Enemy.SetBool ("Samurai2EnemyDied", true);
			
			Vector3 position = gameObject.transform.position;
			
			// The effect appears 1.3 units left of and 1.3 units above the enemy.
			position.x -= 1.3f;
			
			position.y += 1.3f;
			
			
			
			
			// If more than one effect flag is set, only the first in this order is used and
			// cleared, and the others stay set.
			if (CheckCutingRockThunderWindSkillEffect) {
				
				CheckCutingRockThunderWindSkillEffect = false;
				
				GameObject newBlood = Instantiate (Blood_Effect, position, Quaternion.identity) as GameObject;
				
				Destroy (newBlood, 0.3f);
				
			} else if (CheckCutingWaterSkillEffect) {
				
				
				CheckCutingWaterSkillEffect = false;
				
				GameObject WaterSkillEffect = Instantiate (WaterSkill_Effect, position, Quaternion.identity) as GameObject;
				
				Destroy (WaterSkillEffect, 0.3f);
				
			} else if (CheckCutingThunderSkillEffect) {
				
				
				CheckCutingThunderSkillEffect = false;
				
				GameObject ThunderSkillEffect = Instantiate (ThunderSkill_Effect, position, Quaternion.identity) as GameObject;
				
				Destroy (ThunderSkillEffect, 0.3f);
				
			}
			
			
			
			// The enemy keeps sliding left with the road until it is destroyed.
			Destroy (gameObject, 3);

		} else if (SetUserWinOrLose.CheckUserWinForEnemyMove == true) {
			
			
			
			Collider2D enemyCollider = gameObject.GetComponent<Collider2D> ();
			
			
			
			
			// This branch runs every physics step while the win flag stays set; the collider stays
			// off, so the enemy can no longer be hit.
			enemyCollider.enabled = false;
			
			animSamurai2Enemy.SetBool ("Samurai2EnemyDied", true);
		}


		
		if (ShinobiMove.checkShinobiIsAlive == false || ShinobiGirlMove.CheckShinobiGirlIsAlive == false) {
			
			SpeedSamurai2Enemy = 0;
		}

	}

	/// <summary>
	/// Only the first matching tag is handled. A Kunai1 is destroyed on contact, while the other
	/// projectiles are left to their own scripts.
	/// </summary>
	void OnTriggerEnter2D(Collider2D Target) {


		if(Target.tag == "DestroyEnemy") {
			
			Destroy(gameObject);
		} else if (Target.tag == "BoyShinobi" || Target.tag == "GirlShinobi") {
			
			checkSamurai2EnemyAnimAttack = true;
			
			
			
		} else if(Target.tag == "K1OfKunai3" || Target.tag == "K2OfKunai3" || Target.tag=="K3OfKunai3" || Target.tag == "K4OfKunai3" || Target.tag == "K5OfKunai3") {
			
			
			
			checkSamurai2EnemyAnimDied = true;
			
			
			
		} else if (Target.tag == "LionFireSkill") {
			
			
			checkSamurai2EnemyAnimDied = true;
			
		} else if (Target.tag == "DragonWaterSkill" ) {
			
			
			
			checkSamurai2EnemyAnimDied = true;
			
			CheckCutingWaterSkillEffect = true;
			
		} else if (Target.tag == "ThunderSkill") {
			
			
			
			checkSamurai2EnemyAnimDied = true;
			
			
			
			CheckCutingThunderSkillEffect = true;
			
		} else if (Target.tag == "Kunai1") {
			
			Destroy (Target.gameObject);
			
			
			
			checkSamurai2EnemyAnimDied = true;
			
			CheckCutingRockThunderWindSkillEffect = true;
			
		} else if (Target.tag == "S1" || Target.tag == "Kunai2" || Target.tag == "Kunai3" || Target.tag == "WindSkill" || Target.tag == "RockSkill") {
			
			
			checkSamurai2EnemyAnimDied = true;
			
			
			CheckCutingRockThunderWindSkillEffect = true;
	}



   }
}
