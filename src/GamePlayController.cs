/*
 * Receives on-screen button callbacks. Each public method, when pressed, raises static flags that
 * other scripts read to start the matching action. Most buttons are ignored while
 * ShinobiMove.CheckShinobiFling or LoadShinobiBTN_X.CheckFalseAllSkillForSkillKunai2 is true. The
 * second-kunai button checks only the first of those, and the close-panel button checks neither.
 * Nothing here sets any flag back to false, so the readers must reset them. Because the flags are
 * static, one set is shared by every instance and keeps its value across scene loads until
 * something resets it.
 */
using UnityEngine;

public class GamePlayController : MonoBehaviour
{
    /// <summary>
    /// Request flags. They start false, and only the button methods below set them to true.
    /// </summary>
    public static bool CheckShinobi_Attack_BTN = false;
    public static bool CheckShinobi_Jump_BTN = false;
    public static bool CheckShinobi_ThrowKunai_BTN = false;
    public static bool CheckShinobi_ThrowKunai2_BTN = false;
    public static bool CheckShinobi_WaterSkill_BTN = false;
    public static bool CheckShinobi_FireSkill_BTN = false;
    public static bool CheckShinobi_ThunderSkill_BTN = false;
    public static bool CheckShinobi_RockSkill_BTN = false;
    public static bool CheckShinobi_WindSkill_BTN = false;
    public static bool CheckShinobi_Slide_BTN = false;
    public static bool CheckShinobi_ThrowKunai3_BTN = false;
    /// <summary>
    /// Movement triggers. KunnaiMove reads the Kunai1 trigger and Kunai2Move reads the Kunai2
    /// trigger, each in FixedUpdate; the Kunai3 trigger is never raised in this class.
    /// </summary>
    public static bool CheckShinobi_KunaiMoveForKunai1 = false;
    public static bool CheckShinobi_KunaiMoveForKunai3 = false;
    public static bool CheckShinobi_KunaiMoveForKunai2 = false;

    /// <summary>
    /// Click flags, raised alongside the matching request flags. Jump has no click flag, and
    /// ClosePanelBTN raises CheckClosePanelBTN on its own.
    /// </summary>
    public static bool CheckClickAttack_BTN = false;
    public static bool CheckClickThrowKunai_BTN = false;
    public static bool CheckClickThrowKunai2_BTN = false;
    public static bool CheckClickThrowKunai3_BTN = false;
    public static bool CheckClickFireSkill_BTN = false;
    public static bool CheckClickWaterSkill_BTN = false;
    public static bool CheckClickWindSkill_BTN = false;
    public static bool CheckClickRockSkill_BTN = false;
    public static bool CheckClickThunderSkill_BTN = false;
    public static bool CheckClosePanelBTN = false;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
    /// <summary>
    /// Both guards must be false. Otherwise the press is dropped silently, and nothing records it
    /// for later.
    /// </summary>
    public void Shinobi_Attack_BTN()
    {
        if(ShinobiMove.CheckShinobiFling == false && LoadShinobiBTN_X.CheckFalseAllSkillForSkillKunai2 == false)
        {
            CheckShinobi_Attack_BTN = true;
            CheckClickAttack_BTN = true;
        }
    }
    /// <summary>
    /// Also raises the Kunai1 movement trigger, which makes KunnaiMove give its kunai a velocity.
    /// </summary>
    public void Shinobi_ThrowKunai_BTN()
    {   
        if(ShinobiMove.CheckShinobiFling == false && LoadShinobiBTN_X.CheckFalseAllSkillForSkillKunai2 == false)
        {
            CheckShinobi_ThrowKunai_BTN = true;
            CheckShinobi_KunaiMoveForKunai1 = true;
            CheckClickThrowKunai_BTN = true;
        }
    }
    /// <summary>
    /// Unlike the other guarded buttons, this one ignores CheckFalseAllSkillForSkillKunai2, so it
    /// still works while that flag is true.
    /// </summary>
    public void Shinobi_ThrowKunai2_BTN()
    {
        if(ShinobiMove.CheckShinobiFling == false)
        {
            CheckShinobi_ThrowKunai2_BTN = true;
            CheckShinobi_KunaiMoveForKunai2 = true;
            CheckClickThrowKunai2_BTN = true;
        }
    }
    /// <summary>
    /// No movement trigger is raised for the third kunai, so CheckShinobi_KunaiMoveForKunai3 stays
    /// as it was.
    /// </summary>
    public void Shinobi_ThrowKunai3_BTN()
    {
        if(ShinobiMove.CheckShinobiFling == false && LoadShinobiBTN_X.CheckFalseAllSkillForSkillKunai2 == false)
        {
            CheckShinobi_ThrowKunai3_BTN = true;
            CheckClickThrowKunai3_BTN = true;
        }
    }

    public void Shinobi_WaterSkill_BTN()
    {
        if(ShinobiMove.CheckShinobiFling == false && LoadShinobiBTN_X.CheckFalseAllSkillForSkillKunai2 == false)
        {
            CheckShinobi_WaterSkill_BTN = true;
            CheckClickWaterSkill_BTN = true;
        }
    }
    public void Shinobi_FireSkill_BTN()
    {
        if(ShinobiMove.CheckShinobiFling == false && LoadShinobiBTN_X.CheckFalseAllSkillForSkillKunai2 == false)
        {
            CheckShinobi_FireSkill_BTN = true;
            CheckClickFireSkill_BTN = true;
        }
    }
    public void Shinobi_ThunderSkill_BTN()
    {
        if(ShinobiMove.CheckShinobiFling == false && LoadShinobiBTN_X.CheckFalseAllSkillForSkillKunai2 == false)
        {
            CheckShinobi_ThunderSkill_BTN = true;
            CheckClickThunderSkill_BTN = true;
        }
    }
    public void Shinobi_RockSkill_BTN()
    {
        if(ShinobiMove.CheckShinobiFling == false && LoadShinobiBTN_X.CheckFalseAllSkillForSkillKunai2 == false)
        {
            CheckShinobi_RockSkill_BTN = true;
            CheckClickRockSkill_BTN = true;
        }
    }
    public void Shinobi_WindSkill_BTN()
    {
        if(ShinobiMove.CheckShinobiFling == false && LoadShinobiBTN_X.CheckFalseAllSkillForSkillKunai2 == false)
        {
            CheckShinobi_WindSkill_BTN = true;
            CheckClickWindSkill_BTN = true;
        }
    }
    /// <summary>
    /// Raises only the jump request; jumping has no matching click flag.
    /// </summary>
    public void JumpBTN()
    {
        if(ShinobiMove.CheckShinobiFling == false && LoadShinobiBTN_X.CheckFalseAllSkillForSkillKunai2 == false)
        {
            CheckShinobi_Jump_BTN = true;
        }
    }
    /// <summary>
    /// Has no guard at all, so the close flag is raised even during a fling.
    /// </summary>
    public void ClosePanelBTN()
    {
        CheckClosePanelBTN = true;
    }
}
