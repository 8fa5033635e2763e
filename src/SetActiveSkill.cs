/*
 * Every frame, shows or hides the on-screen skill buttons based on a static game-start flag on
 * ShinobiMove and the unlock values held by GameManager.instance. While the flag is true, the
 * three basic buttons are shown, and each of the seven unlockable buttons is shown only when its
 * getter returns exactly 1. While the flag is false, only the three basic buttons are hidden, and
 * the unlockable ones keep whatever state they last had.
 */
using UnityEngine;
using UnityEngine.UI;
public class SetActiveSkill : MonoBehaviour
{
	public GameObject SetActiveBTNJump;
	public GameObject SetActiveBTNAttackSkill;
	public GameObject SetActiveBTNKunai1Skill;
	public GameObject SetActiveBTNFireSkill;
	public GameObject SetActiveBTNWaterSkill;
	public GameObject SetActiveBTNWindSkill;
	public GameObject SetActiveBTNRockSkill;
	public GameObject SetActiveBTNThunderSkill;
	public GameObject SetActiveBTNKunai2Skill;
	public GameObject SetActiveBTNKunai3Skill;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		SetActiveSkill1();

	}

	void SetActiveSkill1()
	{
		// All ten button fields must be assigned in the Inspector, because a missing one throws
		// when this branch runs.
		if (ShinobiMove.CheckGameStartForSetActiveSkill == true)
		{
			SetActiveBTNAttackSkill.SetActive(true);
			SetActiveBTNKunai1Skill.SetActive(true);
			SetActiveBTNJump.SetActive(true);
			// 불 스킬 해금
			if (GameManager.instance.getActiveFireSkill1() == 1)
			{
				SetActiveBTNFireSkill.SetActive(true);
			}
			else
			{
				// Any value other than 1, such as 0 or 2, lands here and hides the button, and the
				// six checks below follow the same rule.
				SetActiveBTNFireSkill.SetActive(false);
			}
			//바람 스킬 해금
			if (GameManager.instance.getActiveWindSkill1() == 1)
			{
				SetActiveBTNWindSkill.SetActive(true);
			}
			else
			{
				SetActiveBTNWindSkill.SetActive(false);
			}
			//번개 스킬 해금
			if (GameManager.instance.getActiveThunderSkill1() == 1)
			{
				SetActiveBTNThunderSkill.SetActive(true);
			}
			else
			{
				SetActiveBTNThunderSkill.SetActive(false);
			}
			//물 스킬 해금
			if (GameManager.instance.getActiveWaterSkill1() == 1)
			{
				SetActiveBTNWaterSkill.SetActive(true);
			}
			else
			{
				SetActiveBTNWaterSkill.SetActive(false);
			}
			// 돌 스킬 해금
			if (GameManager.instance.getActiveRockSkill1() == 1)
			{
				SetActiveBTNRockSkill.SetActive(true);
			}
			else
			{
				SetActiveBTNRockSkill.SetActive(false);
			}
			// 쿠나이 2 스킬 해금
			if (GameManager.instance.getActiveKunai2Skill1() == 1)
			{
				SetActiveBTNKunai2Skill.SetActive(true);
			}
			else
			{
				SetActiveBTNKunai2Skill.SetActive(false);
			}
			// 쿠나이 3 스킬 해금
			if (GameManager.instance.getActiveKunai3Skill1() == 1)
			{
				SetActiveBTNKunai3Skill.SetActive(true);
			}
			else
			{
				SetActiveBTNKunai3Skill.SetActive(false);
			}
		}
		else
		{
			SetActiveBTNJump.SetActive(false);
			SetActiveBTNAttackSkill.SetActive(false) ;
			SetActiveBTNKunai1Skill.SetActive(false);
		}
	}
}
