/*
 * Each frame, mirrors GameManager's seven skill purchase states into the store panel. A value of 1
 * hides the buy button and shows the success icon, and any other value shows the button and hides
 * the icon. The whole update is skipped while GameManager.instance is null. The method is public,
 * so it can also be called directly to refresh the panel.
 */
using UnityEngine;

public class SetLoadImageSuccessStorePanel : MonoBehaviour {

	public GameObject IconSuccessFireSkillBuyBTN;
	public GameObject IconSuccessWindSkillBuyBTN;
	public GameObject IconSuccessWaterSkillBuyBTN;
	public GameObject IconSuccessRockSkillBuyBTN;
	public GameObject IconSuccessThunderSkillBuyBTN;
	public GameObject IconSuccessKunai2SkillBuyBTN;
	public GameObject IconSuccessKunai3SkillBuyBTN;
	
	public GameObject FireSkillBuyBTN;
	public GameObject WindSkillBuyBTN;
	public GameObject WaterSkillBuyBTN;
	public GameObject RockSkillBuyBTN;
	public GameObject ThunderSkillBuyBTN;
	public GameObject Kunai2SkillBuyBTN;
	public GameObject Kunai3SkillBuyBTN;
	
	
	
	
	
	
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	void Awake() {
		
	}	
	// Update is called once per frame
	void Update () {
		
		SetLoadImageSuccessStorePanel1 ();
		
		
	}
	
	public void SetLoadImageSuccessStorePanel1() {

		// Without this guard, every getter call below would dereference a null instance before
		// GameManager exists.
		if (GameManager.instance != null) {
			
		
		// Only exactly 1 counts as owned, so 0 or any other stored value shows the buy button.
		if (GameManager.instance.getActiveFireSkill1() == 1) {

			FireSkillBuyBTN.SetActive(false);
			
			IconSuccessFireSkillBuyBTN.SetActive(true);
			
		} else {

			// Both branches set both objects, so the panel also reverts when a stored value
			// changes back from 1, for example after a store reset.
			FireSkillBuyBTN.SetActive(true);
			
			IconSuccessFireSkillBuyBTN.SetActive(false);
		}
		
		
		
		// The other six skills follow the same pattern, each with its own getter, button and icon.
		if (GameManager.instance.getActiveWindSkill1() == 1) {
			
			WindSkillBuyBTN.SetActive(false);
			
			IconSuccessWindSkillBuyBTN.SetActive(true);
			
		} else {
			
			WindSkillBuyBTN.SetActive(true);
			
			IconSuccessWindSkillBuyBTN.SetActive(false);
		}

		
		if (GameManager.instance.getActiveWaterSkill1() == 1) {
			
			WaterSkillBuyBTN.SetActive(false);
			
			IconSuccessWaterSkillBuyBTN.SetActive(true);
			
		} else {
			
			WaterSkillBuyBTN.SetActive(true);
			
			IconSuccessWaterSkillBuyBTN.SetActive(false);
		}
		
		
		
		if (GameManager.instance.getActiveRockSkill1() == 1) {
			
			RockSkillBuyBTN.SetActive(false);
			
			IconSuccessRockSkillBuyBTN.SetActive(true);
			
		} else {
			
			RockSkillBuyBTN.SetActive(true);
			
			IconSuccessRockSkillBuyBTN.SetActive(false);
		}
		
		
		if (GameManager.instance.getActiveThunderSkill1() == 1) {
			
			ThunderSkillBuyBTN.SetActive(false);
			
			IconSuccessThunderSkillBuyBTN.SetActive(true);
			
		} else {
			ThunderSkillBuyBTN.SetActive(true);
			
			IconSuccessThunderSkillBuyBTN.SetActive(false);
		}
		
		
		
		if (GameManager.instance.getActiveKunai2Skill1() == 1) {
			
			Kunai2SkillBuyBTN.SetActive(false);
			
			IconSuccessKunai2SkillBuyBTN.SetActive(true);
			
		} else {
			Kunai2SkillBuyBTN.SetActive(true);
			
			IconSuccessKunai2SkillBuyBTN.SetActive(false);
		}


			// Kunai3 ends the chain, and no result here depends on the checks above it.
			if (GameManager.instance.getActiveKunai3Skill1() == 1) {
				
				Kunai3SkillBuyBTN.SetActive(false);
				
				IconSuccessKunai3SkillBuyBTN.SetActive(true);
				
			} else {
				Kunai3SkillBuyBTN.SetActive(true);
				
				IconSuccessKunai3SkillBuyBTN.SetActive(false);
			}


	}
		
		
	}
}
