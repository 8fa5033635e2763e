/*
 * Each frame, writes the rank name for GameManager's stored level into a Text and colours the text
 * for ranks 2 and 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetLevelUserNow : MonoBehaviour {



	public Text LevelUserNowTXT;
	public static int LevelUserNow  = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		SetlevelUserNow ();
	}


	void SetlevelUserNow () {


		if (GameManager.instance.getLevelUser () == 1) {

			// The colour is not set here, so the text keeps the colour from the previous frame,
			// including an earlier rank's colour if the level drops during the scene.
			LevelUserNowTXT.text = "Chuunin";

		} else if (GameManager.instance.getLevelUser() == 2) {
             
			LevelUserNowTXT.text = "Jounin";
			LevelUserNowTXT.color = new Color (0.5294118f, 0.003921569f, 0.003921569f, 0.8235294f);

		} else if (GameManager.instance.getLevelUser () == 3) {

			LevelUserNowTXT.text = "Sannin";
			LevelUserNowTXT.color = new Color (1, 0, 0.101960786f, 0.8235294f);

		}


	}
}
