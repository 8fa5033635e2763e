using UnityEngine;
using System.Collections;

/// <summary>
/// When the close button flag is seen, waits 5 seconds behind a loading image, then clears the
/// static run state and loads the menu scene.
/// </summary>
public class ResetGamePlay : MonoBehaviour {


	public static bool CheckSetTotalBonus;
	public static bool CheckLoadAdMob;
	public GameObject ImLoading; 
	// Use this for initialization
	void Start () {
	
	}

	void Awake () {
	
		ImLoading.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
	
		Set_ResetGamePlay ();
	}

	/// <summary>
	/// Static fields keep their values across scene loads, so each flag read by the play scene must
	/// be cleared here or the next run starts in a won or lost state. The old run plays on behind the
	/// loading image, so the clearing comes after the wait, just before the menu loads.
	/// </summary>
	IEnumerator SetTimeLoadingReset() {



		ImLoading.SetActive (true);

		CheckSetTotalBonus = true;

		yield return new WaitForSeconds (5);

		ShinobiMove.CheckGameStartForScrollingBG = false;
		ShinobiMove.CheckGameStartForScrollingRoad = false;
		ShinobiMove.CheckGameStartForSetActiveSkill = false;
		SetUserWinOrLose.CheckDestroySkillKunai3 = false;
		SetUserWinOrLose.CheckPanelMoveDownUserWin = false;
		SetUserWinOrLose.CheckPanelMoveDownUserLose = false;
		
		
		
		NPCMove.CheckCheckPanelPlaySceneMoveDown1 = false;
		NPCMove.CheckLoadAnimShinobiIdle = false;
		NPCMove.CheckStopSpeedWinForScrolling = false;
		NPCMove.CheckStopMove = false;
		
		SetUserWinOrLose.CheckUserWin = false;
		SetUserWinOrLose.CheckUserLose = false;
		SetUserWinOrLose.CheckUserWinForEnemyMove = false;
		
		
		ShinobiMove.HpPlayer = ShinobiMove.HpPlayer1;
		ShinobiGirlMove.HpPlayer = ShinobiGirlMove.HpPlayer1;
		
		
		
		
		ShinobiMove.SamuraiUserKilled = 0;
		ShinobiMove.SamuraiBossUserKilled = 0;
		
		SetUserWinOrLose.CheckFalseBtnXForDestroyBtnX = false;




		// Only the progress for the chosen rank is cleared; rank 3 has no counter here.
		if (MenuGameBTN.CheckLickLevelUser == 1) {
			MissionManager.MissionChuuninTemp = 0;
		} else if (MenuGameBTN.CheckLickLevelUser == 2) {
			MissionManager.MissionJouninTemp = 0;
		}
		


		// Both branches revive both players, so a run where either one died resets S_Update to 0.
		if (ShinobiMove.checkShinobiIsAlive == false && ShinobiGirlMove.CheckShinobiGirlIsAlive == false) {
			
			ShinobiMove.checkShinobiIsAlive = true;
			ShinobiGirlMove.CheckShinobiGirlIsAlive = true;
			
			SetUserWinOrLose.S_Update = 0;
			
		} else if (ShinobiMove.checkShinobiIsAlive == false || ShinobiGirlMove.CheckShinobiGirlIsAlive == false) {
			
			ShinobiMove.checkShinobiIsAlive = true;
			ShinobiGirlMove.CheckShinobiGirlIsAlive = true;
			
			SetUserWinOrLose.S_Update = 0;
			
		} 

		Application.LoadLevel("GameMenuScene");

	}



	void Set_ResetGamePlay() {

		if (GamePlayController.CheckClosePanelBTN) {

			GamePlayController.CheckClosePanelBTN = false;
			StartCoroutine(SetTimeLoadingReset());
			CheckLoadAdMob = true;
		}

	}
}
