/*
 * Holds the menu buttons. Most public handlers only raise static bool flags, which other scripts
 * poll and clear, such as LevelPanelMove for the level panel and MissionManager for the mission
 * reset. It also tracks the chosen map: Next and Back step NextBTNTemp, and each Update
 * MenuGameSetMap shows the matching level object and copies the choice into the static
 * CheckLickLevelUser. StarGameBTN then compares that choice with GameManager's stored user level
 * before loading the play scene.
 */
using UnityEngine;
using System.Collections;

public class MenuGameBTN : MonoBehaviour {


	public GameObject ImageLoading;
	 public GameObject LevelChuunin;
	 public GameObject LevelJonin;
	 public GameObject LevelSannin;
	 public GameObject ImageFailed;
	
	static public bool CheckStarGameBTN;
	static public bool CheckPlayGameBTN;
	static public bool CheckCloseMenuGameBTN;
	static public bool CheckMenuGameStoreCloseBTN;
	static public bool CheckGameStoreNextPageBTN;
	static public bool CheckMenuGameStoreBTN;

	static public bool CheckMenuGameGoldPanelBTN;
	static public bool CheckMenuGameGoldPanelBTNClose;

	static public bool CheckMenuGameLevelPanelBTN;
	static public bool CheckMenuGameLevelPanelCloseBTN;

	static public bool CheckStoreFireSkillBTN;
	static public bool CheckStoreWaterSkillBTN;
	static public bool CheckStoreWindSkillBTN;
	static public bool CheckStoreRockSkillBTN;
	static public bool CheckStoreThunderSkillBTN;
	static public bool CheckStoreKunai2SkillBTN;
	static public bool CheckStoreKunai3SkillBTN;

	/// <summary>
	/// A static selection that stays set across scene loads. StarGameBTN, TXTManager and
	/// ResetGamePlay read it.
	/// </summary>
	static public int CheckLickLevelUser = 1;
	static public bool CheckResetStoreBTN;
	static public bool CheckResetUserWinMission;
	/// <summary>
	/// Valid values are 1 to 3. The button handlers do not bound it, so MenuGameSetMap fixes any
	/// other value on the next frame.
	/// </summary>
	private int NextBTNTemp = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {



		MenuGameSetMap ();

	}



	void MenuGameStore() {


	}


	/// <summary>
	/// An out-of-range value is only reset to 1 in that frame, and the level objects and
	/// CheckLickLevelUser keep their state until the next frame. Next from 3 gives 4, which becomes
	/// 1 (Chuunin). Back from 1 gives 0, which also becomes 1, so Back does not wrap round to 3.
	/// </summary>
	void MenuGameSetMap() {




		if (NextBTNTemp == 1) {

			LevelChuunin.SetActive (true);
			LevelJonin.SetActive (false);
			LevelSannin.SetActive (false);
		
			CheckLickLevelUser = 1;

		} else if (NextBTNTemp == 2) {

			LevelJonin.SetActive (true);
			LevelChuunin.SetActive (false);
			LevelSannin.SetActive (false);

			CheckLickLevelUser = 2;
		} else if (NextBTNTemp == 3) {
			LevelSannin.SetActive (true);
			LevelJonin.SetActive (false);
			LevelChuunin.SetActive (false);
			CheckLickLevelUser = 3;
		} else if (NextBTNTemp > 3) {

			NextBTNTemp = 1;
		} else if (NextBTNTemp < 1) {

			NextBTNTemp = 1;
		}

	}



	/// <summary>
	/// A map starts only when the stored user level is at least the selected one. Map 1 accepts
	/// levels 1 to 3, map 2 accepts 2 or 3, and map 3 accepts only 3. Maps 2 and 3 show ImageFailed
	/// when locked. Map 1 with a stored level outside 1 to 3 does nothing.
	/// </summary>
	public void StarGameBTN() {

		if (CheckLickLevelUser == 1) {
					
				if (GameManager.instance.getLevelUser () == 1 || GameManager.instance.getLevelUser () == 2
				    || GameManager.instance.getLevelUser () == 3) {
					ImageLoading.SetActive (true);
					
				Application.LoadLevel ("GamePlayScene");
				
					
					
				}
				
		} else if (CheckLickLevelUser == 2) {

			if (GameManager.instance.getLevelUser () == 2 || GameManager.instance.getLevelUser() == 3) {

				ImageLoading.SetActive (true);
				
				Application.LoadLevel ("GamePlayScene");

			} else {
           
				ImageFailed.SetActive(true);
				   StartCoroutine (CloseImageFailedStartGameBTN());
			}

		} else if (CheckLickLevelUser == 3) {

			if (GameManager.instance.getLevelUser () == 3) {
				
				ImageLoading.SetActive (true);
				
				Application.LoadLevel ("GamePlayScene");
				
			} else {
				
				ImageFailed.SetActive(true);
				
				StartCoroutine (CloseImageFailedStartGameBTN());
				
			}

		}

	}


	/// <summary>
	/// Hides the failure image 1.3 seconds after it was shown. Several presses start several
	/// coroutines, and each one hides the image.
	/// </summary>
	IEnumerator CloseImageFailedStartGameBTN() {

		yield return new WaitForSeconds (1.3f);
		ImageFailed.SetActive (false);


		}


	public void PlayGameBTN() {

		CheckPlayGameBTN = true;


	}

	public void CloseGameBTN() {

		Debug.Log ("Close Game");
		// Application.Quit has no effect in the editor, so there the log line is the only visible
		// result.
		Application.Quit ();


	}


	public void CloseMenuGameBTN() {
		CheckCloseMenuGameBTN = true;
	}



	public void MenuGameSetMapNextBTN() {



		// The step is unbounded here. MenuGameSetMap resets any value above 3 to 1.
		NextBTNTemp ++;


	}

	public void MenuGameSetMapBackBTN() {


		// Going below 1 is reset to 1 by MenuGameSetMap and does not wrap round to 3.
		NextBTNTemp --;
	
		

	
	}



	public void MenuGameStoreBTN() {

		CheckMenuGameStoreBTN = true;
		
		
	}

	public void MenuGameStoreCloseBTN() {

		CheckMenuGameStoreCloseBTN = true;

	}

	public void MenuGameStoreNextPageBTN () {

		CheckGameStoreNextPageBTN = true;

	}



	public void MenuGameLevelPanelBTN() {

		CheckMenuGameLevelPanelBTN = true;

	}

	public void MenuGameLevelPanelCloseBTN() {

		CheckMenuGameLevelPanelCloseBTN = true;

	}


	public void MenuGameGoldPanelBTN() {

		CheckMenuGameGoldPanelBTN = true;
	}

	public void MenuGameGoldPanelBTNClose() {

		CheckMenuGameGoldPanelBTNClose = true;
	}



	public void StoreKunai2SkillBTN() {

		CheckStoreKunai2SkillBTN = true;
	}

	public void StoreKunai3SkillBTN() {
		
		CheckStoreKunai3SkillBTN = true;
	}

	public void StoreFireSkillBTN() {
		
		CheckStoreFireSkillBTN = true;
	}
	


	public void StoreWaterSkillBTN() {
		
		CheckStoreWaterSkillBTN = true;
	}
	
	public void StoreWindSkillBTN() {
		
		CheckStoreWindSkillBTN = true;
	}
	
	public void StoreRockSkillBTN() {
		
		CheckStoreRockSkillBTN = true;
	}
	
	public void StoreThunderSkillBTN() {

		CheckStoreThunderSkillBTN = true;
	}

	public void ResetStoreBTN() {

		CheckResetStoreBTN = true;
	}

	public void ResetUserWinMission() {
		
		CheckResetUserWinMission = true;
	}

}
