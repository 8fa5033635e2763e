/*
 * Moves this rock left at ScrollingRoad.Speed on each physics step, and destroys it when it enters
 * a DestroyEnemy trigger.
 */
using UnityEngine;

public class RockEnemyMove : MonoBehaviour {

	private Rigidbody2D RockEnemyBody;

	public float SpeedRockEnemy = 15;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


	}

	void Awake() {

		RockEnemyBody = GetComponent<Rigidbody2D> ();
	}

	void FixedUpdate () {

		RockMove ();

	}

	void RockMove() {


		RockEnemyBody.velocity = new Vector2 (-ScrollingRoad.Speed, 0);
	}

	void OnTriggerEnter2D(Collider2D Target) {

		
		if(Target.tag == "DestroyEnemy") {
			
			Destroy(gameObject);
		}		
		
	}

}
