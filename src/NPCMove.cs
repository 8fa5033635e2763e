/*
 * Moves this body left at ScrollingRoad.Speed every physics step. On entering a BoxStopMoveNPC
 * trigger, it zeroes the velocity once, raises static flags for the idle animation and for
 * stopping the scroll, and 2 seconds later raises the flag that moves the play panel down.
 * ResetGamePlay clears these static flags.
 */
using UnityEngine;
using System.Collections;

public class NPCMove : MonoBehaviour {

	private Rigidbody2D NPCBody;
	/// <summary>
	/// This flag is shared by every NPCMove instance, so whichever instance steps first consumes
	/// it, whichever one touched the box.
	/// </summary>
	public static bool CheckStopMove;
	public static bool CheckStopSpeedWinForScrolling;
	public static bool CheckCheckPanelPlaySceneMoveDown1;
	public static bool CheckLoadAnimShinobiIdle;
	private float TimeStartPanelPlaySceneMoveDown = 2 ;
	// Use this for initialization
	void Start () {



	}

	void Awake() {

		NPCBody = GetComponent<Rigidbody2D> ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate() {


		NPCMove1 ();
	}

	void NPCMove1 () {

		// The velocity is reassigned on every step, so the zero set below lasts one step. After
		// that the body follows ScrollingRoad.Speed again.
		NPCBody.velocity = new Vector2 (-ScrollingRoad.Speed, 0);

		if (CheckStopMove) {

			CheckStopMove = false;

			NPCBody.velocity = new Vector2 (0, 0);

			CheckStopSpeedWinForScrolling = true;
			CheckLoadAnimShinobiIdle = true;

			StartCoroutine (CheckPanelPlaySceneMoveDown ());

		}


	}


	IEnumerator CheckPanelPlaySceneMoveDown () {

		yield return new WaitForSeconds (TimeStartPanelPlaySceneMoveDown);

		CheckCheckPanelPlaySceneMoveDown1 = true;

	}

	void OnTriggerEnter2D(Collider2D Target) {


	

		if (Target.tag == "BoxStopMoveNPC") {

			CheckStopMove = true;


		}
	}
}
