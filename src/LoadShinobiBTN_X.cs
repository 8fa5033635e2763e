/*
 * Runs the cooldown display for the attack, kunai and skill buttons. Each frame it takes one
 * pending click flag from GamePlayController, clears it and starts a coroutine. That coroutine
 * hides the real button, shows a countdown object with the remaining time, and puts the button
 * back once the count reaches zero. Each coroutine counts by waiting, lowering its value and
 * starting a fresh copy of itself with the new value. Throwing the second kunai also raises a
 * shared static flag for the time given by Kunai2Move.TimeThrowKunai2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class LoadShinobiBTN_X : MonoBehaviour
{
    /// <summary>
    /// Set true when the second kunai is thrown and cleared by a coroutine after
    /// Kunai2Move.TimeThrowKunai2 seconds; public static, so other scripts can read it.
    /// </summary>
    public static bool CheckFalseAllSkillForSkillKunai2 = false;
    /// <summary>
    /// Each button pairs with a countdown object and a Text field on the next line, and the
    /// coroutines switch between the two with SetActive.
    /// </summary>
    public GameObject TimeReButtonAttack, TimeReButtonThrowKunai1, TimeReButtonThrowKunai2, TimeReButtonThrowKunai3, TimeReButtonSkillFire, TimeReButtonSkillWater, TimeReButtonSkillWind, TimeReButtonSkillRock, TimeReButtonSkillThunder, ButtonAttack, ButtonThrowKunai, ButtonThrowKunai2, ButtonThrowKunai3, ButtonSkillFire,ButtonSkillWater,ButtonSkillWind,ButtonSkillRock,ButtonSkillThunder;
    public Text TimeReButtonAttackTXT, TimeReButtonThrowKunai1TXT, TimeReButtonThrowKunai2TXT, TimeReButtonThrowKunai3TXT, TimeReButtonSkillFireTXT, TimeReButtonSkillWaterTXT, TimeReButtonSkillWindTXT, TimeReButtonSkillRockTXT,TimeReButtonSkillThunderTXT;
    /// <summary>
    /// Cooldown start values. Attack counts down by 0.3 per 0.5-second wait; all others count down
    /// by 1 per one-second wait, so their values stay whole seconds.
    /// </summary>
    float TimeActiveFalseAttack = 0.3f;
    float TimeActiveFalseKunai1 = 1f;
    float TimeActiveFalseKunai2 = 5;
    float TimeActiveFalseKunai3 = 20;
    float TimeActiveFalseSkillFire = 15;
    float TimeActiveFalseSkillWater = 15;
    float TimeActiveFalseSkillWind = 15;
    float TimeActiveFalseSkillRock = 15;
    float TimeActiveFalseSkillThunder = 15;
    // Start is called before the first frame update
    void Start()
    {

    }

    private void Awake()
    {

    }
    // Update is called once per frame
    void Update()
    {
        ShinobiBTNXMove();
    }
    void ShinobiBTNXMove()
    {
        // Only the first set click flag is handled per frame; the others stay set for later
        // frames.
        if (GamePlayController.CheckClickAttack_BTN == true)
        {
            GamePlayController.CheckClickAttack_BTN = false;
            StartCoroutine(SetActiveButtonAttack(TimeActiveFalseAttack));
        }
        else if (GamePlayController.CheckClickThrowKunai_BTN == true)
        {
            GamePlayController.CheckClickThrowKunai_BTN = false;
            StartCoroutine(SetActiveButtonThrowKunai(TimeActiveFalseKunai1));
        }
        else if (GamePlayController.CheckClickThrowKunai2_BTN == true)
        {
            GamePlayController.CheckClickThrowKunai2_BTN = false;
            // The shared flag is raised before both coroutines start: one counts down the button,
            // the other only clears the flag after its delay.
            CheckFalseAllSkillForSkillKunai2 = true;
            StartCoroutine(SetActiveButtonThrowKunai2(TimeActiveFalseKunai2));
            StartCoroutine(SetActiveAllSkillForSkillKunai2(Kunai2Move.TimeThrowKunai2));
        }
        else if (GamePlayController.CheckClickThrowKunai3_BTN == true)
        {
            GamePlayController.CheckClickThrowKunai3_BTN = false;
            StartCoroutine(SetActiveButtonThrowKunai3(TimeActiveFalseKunai3));
        }
        else if (GamePlayController.CheckClickFireSkill_BTN == true)
        {
            GamePlayController.CheckClickFireSkill_BTN = false;
            StartCoroutine(SetActiveButtonSkillFire(TimeActiveFalseSkillFire));
        }
        else if (GamePlayController.CheckClickWaterSkill_BTN == true)
        {
            GamePlayController.CheckClickWaterSkill_BTN = false;
            StartCoroutine(SetActiveButtonSkillWater(TimeActiveFalseSkillWater));
        }
        else if (GamePlayController.CheckClickRockSkill_BTN == true)
        {
            GamePlayController.CheckClickRockSkill_BTN = false;
            StartCoroutine(SetActiveButtonSkillRock(TimeActiveFalseSkillRock));
        }
        else if (GamePlayController.CheckClickWindSkill_BTN == true)
        {
            GamePlayController.CheckClickWindSkill_BTN = false;
            StartCoroutine(SetActiveButtonSkillWind(TimeActiveFalseSkillWind));
        }
        else if (GamePlayController.CheckClickThunderSkill_BTN == true)
        {
            GamePlayController.CheckClickThunderSkill_BTN = false;
            StartCoroutine(SetActiveButtonSkillThunder(TimeActiveFalseSkillThunder));
        }
    }
    /// <summary>
    /// Attack trace: the text shows 0.3, and after 0.5 seconds the value drops to exactly 0 and the
    /// button returns, so there is a single step.
    /// </summary>
    IEnumerator SetActiveButtonAttack(float Time1)
    {
        ButtonAttack.SetActive(false);
        TimeReButtonAttack.SetActive(true);
        // Prepending an empty string turns the float into text, for example 5 becomes "5".
        TimeReButtonAttackTXT.text = "" + Time1;
        yield return new WaitForSeconds(0.5f);
        Time1 -= 0.3f;
        if (Time1 == 0)
        {
            ButtonAttack.SetActive(true);
            TimeReButtonAttack.SetActive(false);
        }
        else if (Time1 > 0)
        {
            // A value that is neither 0 nor above 0 ends the chain without putting the button
            // back; the start values used here do not produce one.
            StartCoroutine(SetActiveButtonAttack(Time1));
        }
    }
    /// <summary>
    /// With 1 the text shows 1 for one second, then the value is 0 and the button returns.
    /// </summary>
    IEnumerator SetActiveButtonThrowKunai(float Time1)
    {
        ButtonThrowKunai.SetActive(false);
        TimeReButtonThrowKunai1.SetActive(true);
        TimeReButtonThrowKunai1TXT.text = "" + Time1;
        yield return new WaitForSeconds(1);
        Time1 -= 1;
        if (Time1 == 0)
        {
            ButtonThrowKunai.SetActive(true);
            TimeReButtonThrowKunai1.SetActive(false);
        }
        else if (Time1 > 0)
        {
            StartCoroutine(SetActiveButtonThrowKunai(Time1));
        }
    }
    /// <summary>
    /// Trace with 5: the text reads 5, 4, 3, 2 and 1, one second apart. After the fifth wait the
    /// value is 0 and the button comes back, about five seconds after the click.
    /// </summary>
    IEnumerator SetActiveButtonThrowKunai2(float Time1)
    {
        ButtonThrowKunai2.SetActive(false);
        TimeReButtonThrowKunai2.SetActive(true);
        TimeReButtonThrowKunai2TXT.text = "" + Time1;
        yield return new WaitForSeconds(1);
        Time1 -= 1;
        if (Time1 == 0)
        {
            ButtonThrowKunai2.SetActive(true);
            TimeReButtonThrowKunai2.SetActive(false);
        }
        else if (Time1 > 0)
        {
            StartCoroutine(SetActiveButtonThrowKunai2(Time1));
        }
    }
    /// <summary>
    /// Waits the given time once, then clears the shared flag; it does not touch any button.
    /// </summary>
    IEnumerator SetActiveAllSkillForSkillKunai2(float Second)
    {
        yield return new WaitForSeconds(Second);
        CheckFalseAllSkillForSkillKunai2 = false;
    }
    /// <summary>
    /// The same one-second countdown; starting at 20, the button stays hidden for about twenty
    /// seconds.
    /// </summary>
    IEnumerator SetActiveButtonThrowKunai3(float Time1)
    {
        ButtonThrowKunai3.SetActive(false);
        TimeReButtonThrowKunai3.SetActive(true);
        TimeReButtonThrowKunai3TXT.text = "" + Time1;
        yield return new WaitForSeconds(1);
        Time1 -= 1;
        if (Time1 == 0)
        {
            ButtonThrowKunai3.SetActive(true);
            TimeReButtonThrowKunai3.SetActive(false);
        }
        else if (Time1 > 0)
        {
            StartCoroutine(SetActiveButtonThrowKunai3(Time1));
        }
    }
    /// <summary>
    /// The five skill coroutines share this shape and each starts at 15, so each skill button is
    /// hidden for about fifteen seconds.
    /// </summary>
    IEnumerator SetActiveButtonSkillFire(float Time1)
    {
        ButtonSkillFire.SetActive(false);
        TimeReButtonSkillFire.SetActive(true);
        TimeReButtonSkillFireTXT.text = "" + Time1;
        yield return new WaitForSeconds(1);
        Time1 -= 1;
        if (Time1 == 0)
        {
            ButtonSkillFire.SetActive(true);
            TimeReButtonSkillFire.SetActive(false);
        }
        else if (Time1 > 0)
        {
            StartCoroutine(SetActiveButtonSkillFire(Time1));
        }
    }
    IEnumerator SetActiveButtonSkillWater(float Time1)
    {
        ButtonSkillWater.SetActive(false);
        TimeReButtonSkillWater.SetActive(true);
        TimeReButtonSkillWaterTXT.text = "" + Time1;
        yield return new WaitForSeconds(1);
        Time1 -= 1;
        if (Time1 == 0)
        {
            ButtonSkillWater.SetActive(true);
            TimeReButtonSkillWater.SetActive(false);
        }
        else if (Time1 > 0)
        {
            StartCoroutine(SetActiveButtonSkillWater(Time1));
        }
    }
    IEnumerator SetActiveButtonSkillThunder(float Time1)
    {
        ButtonSkillThunder.SetActive(false);
        TimeReButtonSkillThunder.SetActive(true);
        TimeReButtonSkillThunderTXT.text = "" + Time1;
        yield return new WaitForSeconds(1);
        Time1 -= 1;
        if (Time1 == 0)
        {
            ButtonSkillThunder.SetActive(true);
            TimeReButtonSkillThunder.SetActive(false);
        }
        else if (Time1 > 0)
        {
            StartCoroutine(SetActiveButtonSkillThunder(Time1));
        }
    }
    IEnumerator SetActiveButtonSkillRock(float Time1)
    {
        ButtonSkillRock.SetActive(false);
        TimeReButtonSkillRock.SetActive(true);
        TimeReButtonSkillRockTXT.text = "" + Time1;
        yield return new WaitForSeconds(1);
        Time1 -= 1;
        if (Time1 == 0)
        {
            ButtonSkillRock.SetActive(true);
            TimeReButtonSkillRock.SetActive(false);
        }
        else if (Time1 > 0)
        {
            StartCoroutine(SetActiveButtonSkillRock(Time1));
        }
    }
    IEnumerator SetActiveButtonSkillWind(float Time1)
    {
        ButtonSkillWind.SetActive(false);
        TimeReButtonSkillWind.SetActive(true);
        TimeReButtonSkillWindTXT.text = "" + Time1;
        yield return new WaitForSeconds(1);
        Time1 -= 1;
        if (Time1 == 0)
        {
            ButtonSkillWind.SetActive(true);
            TimeReButtonSkillWind.SetActive(false);
        }
        else if (Time1 > 0)
        {
            StartCoroutine(SetActiveButtonSkillWind(Time1));
        }
    }
}
