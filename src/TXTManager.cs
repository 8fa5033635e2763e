/*
 * Each frame, rewrites the menu texts from GameManager and static values: total gold, the two win
 * totals and their mission thresholds, the distance and bonus for the selected map, and the seven
 * store prices. A change to any of these values shows on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TXTManager : MonoBehaviour {


	public Text LevelMapTXT;
	public Text BonusMissionTXT;
	public Text TotalGoldTXT;
	public Text MissionSuccessLevelChuuninTXT;
	public Text MissionSuccessLevelJouninTXT;
	public Text MissionChuuninTXT;
	public Text MissionJouninTXT;

	public Text priceSkillKunnai2TXT;
	public Text priceSkillKunnai3TXT;
	public Text priceSkillFireTXT;
	public Text priceSkillWaterTXT;
	public Text priceSkillWindTXT;
	public Text priceSkillRockTXT;
	public Text priceSkillThunderTXT;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		TXTManager1 ();
		TXTManagerStore ();
	

	}

	void TXTManager1 () {



		// Prepending an empty string converts the numeric value to text.
		TotalGoldTXT.text = "" + GameManager.instance.getTotalGold();
		MissionSuccessLevelChuuninTXT.text = "" + GameManager.instance.GetUserWinLevelChuunin1 ();	
		MissionSuccessLevelJouninTXT.text = "" + GameManager.instance.GetUserWinLevelJounin1 ();
			MissionChuuninTXT.text = "" + MissionManager.MissionChuunin;
           MissionJouninTXT.text = "" + MissionManager.MissionJounin;



		// The selection comes from MenuGameBTN. A value other than 1 to 3 leaves both texts
		// unchanged from the previous frame.
		if (MenuGameBTN.CheckLickLevelUser == 1) {

			LevelMapTXT.text = SetLevelGamePlay.ChuuninLevel + " M";
			BonusMissionTXT.text = "BONUS   " + SetBonus.MissionBonusChuunin;

		} else if (MenuGameBTN.CheckLickLevelUser == 2) {

			LevelMapTXT.text = SetLevelGamePlay.JoninLevel + " M";
			BonusMissionTXT.text = "BONUS   " + SetBonus.MissionBonusJounin;


		}else if (MenuGameBTN.CheckLickLevelUser == 3) {

			LevelMapTXT.text = SetLevelGamePlay.SanninLevel + " M";
			BonusMissionTXT.text = "BONUS   " + SetBonus.MissionBonusSannin;


		}

		   		

	}


	/// <summary>
	/// The prices are read from GameStoreManager's static fields, so a price change made elsewhere
	/// appears on the next frame.
	/// </summary>
	void TXTManagerStore () {

		priceSkillKunnai2TXT.text = "" + GameStoreManager.PriceKunai2Skill;
		priceSkillKunnai3TXT.text = "" + GameStoreManager.PriceKunai3Skill;
		priceSkillFireTXT.text = "" + GameStoreManager.PriceFireSkill;
		priceSkillWaterTXT.text = "" + GameStoreManager.PriceWaterSkill;
		priceSkillWindTXT.text = "" + GameStoreManager.PriceWindSkill;
		priceSkillRockTXT.text = "" + GameStoreManager.PriceRockSkill;
		priceSkillThunderTXT.text = "" + GameStoreManager.PriceThunderSkill;

	}
}
