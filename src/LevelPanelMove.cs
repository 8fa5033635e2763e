/*
 * Slides a panel up or down by setting only the y velocity of its Rigidbody2D. MenuGameBTN's open
 * and close buttons raise static flags, and entering a stop-box trigger raises a private flag.
 * Each Update handles at most one flag and clears it, so the velocity is set once and physics
 * keeps the panel moving.
 */
using UnityEngine;

public class LevelPanelMove : MonoBehaviour {

	private Rigidbody2D RIGIGameLevelPanel;
	public float speed;

	private bool CheckStopMoveMenuGameLevelPanel;
	private bool CheckStopMoveMenuGameLevelPanel2;
	void Start () {
	
	}

	void Awake () {

		RIGIGameLevelPanel = GetComponent<Rigidbody2D> ();
	}

	// Update is called once per frame
	void Update () {

		LevelPanelMove1 ();
	}

	/// <summary>
	/// The else-if chain gives open, close, first stop, second stop this priority. If open and
	/// close are both raised in one frame, open is applied now and close on the next frame.
	/// </summary>
	void LevelPanelMove1() {

		if (MenuGameBTN.CheckMenuGameLevelPanelBTN) {
			
			MenuGameBTN.CheckMenuGameLevelPanelBTN = false;
			// Keeps the current x velocity. A positive speed moves the panel down here and up on
			// close.
			RIGIGameLevelPanel.velocity = new Vector2 (RIGIGameLevelPanel.velocity.x, -speed);
			
			
			
		} else if (MenuGameBTN.CheckMenuGameLevelPanelCloseBTN) {
			
			MenuGameBTN.CheckMenuGameLevelPanelCloseBTN = false;
			
			RIGIGameLevelPanel.velocity = new Vector2 (RIGIGameLevelPanel.velocity.x, speed);
			
			
			
		} else if (CheckStopMoveMenuGameLevelPanel) {
			CheckStopMoveMenuGameLevelPanel = false;
			RIGIGameLevelPanel.velocity = new Vector2 (RIGIGameLevelPanel.velocity.x, 0);
			
		} else if (CheckStopMoveMenuGameLevelPanel2) {
			CheckStopMoveMenuGameLevelPanel2 = false;
			
			RIGIGameLevelPanel.velocity = new Vector2 (RIGIGameLevelPanel.velocity.x, 0);
		}

	

	}


	/// <summary>
	/// Sets a flag only. The velocity is zeroed on the next Update, so the panel can travel one
	/// more frame past the box.
	/// </summary>
	void OnTriggerEnter2D(Collider2D Target) {


		if (Target.tag == "StopBoxLevelMapTable") {
			CheckStopMoveMenuGameLevelPanel = true;
			
		} else if (Target.tag == "StopBox2LevelMapTable") {
			CheckStopMoveMenuGameLevelPanel2 = true;
			
		} 
	
	}
}
