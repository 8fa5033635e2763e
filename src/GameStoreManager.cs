/*
 * Runs the in-game store. Every frame it reloads the saved gold from GameManager, turns one
 * pending store-button flag from MenuGameBTN into a purchase attempt, then handles a pending
 * reset. A purchase needs two things: the level in SetLevelUserNow must be in the skill's allowed
 * range, and there must be enough gold. It then lowers the gold, marks the skill in the static
 * Active fields and saves both through GameManager. The Active fields are public static, so any
 * script can read them without a reference to this component.
 */
using UnityEngine;

public class GameStoreManager : MonoBehaviour
{
    /// <summary>
    /// 1 means bought and 0 not bought; they start at 0 each run, and this class never loads them
    /// from the saved flags. The prices on the next line are worked out once, when the class is
    /// first used, as half of a mission count times its bonus. The result is an int, so an odd
    /// product rounds down, for example 7 gives 3. Fire, Wind, Water, Rock and Thunder use the
    /// Jounin values, and both Kunai skills use the Chuunin ones.
    /// </summary>
    public static int ActiveFireSkill = 0, ActiveWaterSkill = 0, ActiveWindSkill = 0, ActiveRockSkill = 0, ActiveThunderSkill = 0, ActiveKunai2Skill = 0, ActiveKunai3Skill = 0;
    //Missions x 1/2 / Period
    public static int PriceFireSkill = MissionManager.MissionJounin * SetBonus.MissionBonusJounin / 2, PriceWindSkill = MissionManager.MissionJounin * SetBonus.MissionBonusJounin / 2, PriceWaterSkill = MissionManager.MissionJounin * SetBonus.MissionBonusJounin / 2, PriceRockSkill = MissionManager.MissionJounin * SetBonus.MissionBonusJounin / 2, PriceThunderSkill = MissionManager.MissionJounin * SetBonus.MissionBonusJounin / 2, PriceKunai2Skill = MissionManager.MissionChuunin * SetBonus.MissionBonusChuunin / 2, PriceKunai3Skill = MissionManager.MissionChuunin * SetBonus.MissionBonusChuunin / 2;
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// Gold cached for this frame and refreshed at the start of each Update, so purchases test the
    /// stored total.
    /// </summary>
    int DataUserGold;
    // Update is called once per frame
    void Update()
    {
        // Gold is loaded before the purchase check so each price is compared with the current
        // saved total.
        GetDataUserGold();
        GameStoreManager1();
        // The reset flag is cleared as it is read, so one press resets the store once.
        if (MenuGameBTN.CheckResetStoreBTN == true)
        {
            MenuGameBTN.CheckResetStoreBTN = false;
            SetResetStore();
        }
    }
    void GetDataUserGold()
    {
        // With no GameManager yet, the previous cached value is kept, which starts at 0.
        if (GameManager.instance != null)
        {
            DataUserGold = GameManager.instance.getTotalGold();
        }
    }
    /// <summary>
    /// Clears the in-memory flags, then writes the same zeros to PlayerPrefs; gold already spent is
    /// not given back. Needs GameManager.instance to be set.
    /// </summary>
    void SetResetStore()
    {
        ActiveFireSkill = 0;
        ActiveWaterSkill = 0;
        ActiveWindSkill = 0;
        ActiveRockSkill = 0;
        ActiveThunderSkill = 0;
        ActiveKunai2Skill = 0;
        ActiveKunai3Skill = 0;

        GameManager.instance.setActiveFireSkill1(ActiveFireSkill);
        GameManager.instance.setActiveWindSkill1(ActiveWindSkill);
        GameManager.instance.setActiveRockSkill1(ActiveRockSkill);
        GameManager.instance.setActiveThunderSkill1(ActiveThunderSkill);
        GameManager.instance.setActiveWaterSkill1(ActiveWaterSkill);
        GameManager.instance.setActiveKunai2Skill1(ActiveKunai2Skill);
        GameManager.instance.setActiveKunai3Skill1(ActiveKunai3Skill);
    }
    void GameStoreManager1()
    {
        // Only the first true flag in this chain is handled per frame; any other pending flag
        // stays true for a later frame. Each flag is cleared before the level and gold checks, so
        // a press that fails them is dropped, not retried.
        if (MenuGameBTN.CheckStoreFireSkillBTN == true)
        {
            MenuGameBTN.CheckStoreFireSkillBTN = false;
            // Fire and Wind need level 2 or 3; Rock, Thunder and Water need level 3; both Kunai
            // skills accept levels 1 to 3.
            if (SetLevelUserNow.LevelUserNow == 2 || SetLevelUserNow.LevelUserNow == 3)
            {
                // Trace: with 100 gold and a price of 40, gold becomes 60 and is saved, and the
                // skill flag becomes 1. With 30 gold nothing changes.
                if (DataUserGold >= PriceFireSkill)
                {
                    DataUserGold = DataUserGold - PriceFireSkill;
                    GameManager.instance.setTotalGold(DataUserGold);
                    ActiveFireSkill = 1;
                    GameManager.instance.setActiveFireSkill1(ActiveFireSkill);
                    Debug.Log("FireSkillActiveTrue");
                }
            }
        }
        else if (MenuGameBTN.CheckStoreWindSkillBTN == true)
        {
            MenuGameBTN.CheckStoreWindSkillBTN = false;
            if (SetLevelUserNow.LevelUserNow == 2 || SetLevelUserNow.LevelUserNow == 3)
            {
                if (DataUserGold >= PriceWindSkill)
                {
                    DataUserGold = DataUserGold - PriceWindSkill;
                    GameManager.instance.setTotalGold(DataUserGold);
                    ActiveWindSkill = 1;
                    GameManager.instance.setActiveWindSkill1(ActiveWindSkill);
                    Debug.Log("WindSkillActiveTrue");
                }
            }
        }
        else if (MenuGameBTN.CheckStoreRockSkillBTN == true)
        {
            MenuGameBTN.CheckStoreRockSkillBTN = false;
            if (SetLevelUserNow.LevelUserNow == 3)
            {
                if (DataUserGold >= PriceRockSkill)
                {
                    DataUserGold = DataUserGold - PriceRockSkill;
                    GameManager.instance.setTotalGold(DataUserGold);
                    ActiveRockSkill = 1;
                    GameManager.instance.setActiveRockSkill1(ActiveRockSkill);
                    Debug.Log("RockSkillActiveTrue");
                }
            }
        }
        else if (MenuGameBTN.CheckStoreThunderSkillBTN == true)
        {
            MenuGameBTN.CheckStoreThunderSkillBTN = false;
            if (SetLevelUserNow.LevelUserNow == 3)
            {
                if (DataUserGold >= PriceThunderSkill)
                {
                    DataUserGold = DataUserGold - PriceThunderSkill;
                    GameManager.instance.setTotalGold(DataUserGold);
                    ActiveThunderSkill = 1;
                    GameManager.instance.setActiveThunderSkill1(ActiveThunderSkill);
                    Debug.Log("ThunderSkillActiveTrue");
                }
            }
        }
        else if (MenuGameBTN.CheckStoreWaterSkillBTN == true)
        {
            MenuGameBTN.CheckStoreWaterSkillBTN = false;
            if (SetLevelUserNow.LevelUserNow == 3)
            {
                if (DataUserGold >= PriceWaterSkill)
                {
                    DataUserGold = DataUserGold - PriceWaterSkill;
                    GameManager.instance.setTotalGold(DataUserGold);
                    ActiveWaterSkill = 1;
                    GameManager.instance.setActiveWaterSkill1(ActiveWaterSkill);
                    Debug.Log("WaterSkillActiveTrue");
                }
            }
        }
        else if (MenuGameBTN.CheckStoreKunai2SkillBTN==true)
        {
            MenuGameBTN.CheckStoreKunai2SkillBTN = false;
            if (SetLevelUserNow.LevelUserNow == 1 || SetLevelUserNow.LevelUserNow == 2 || SetLevelUserNow.LevelUserNow == 3)
            {
                Debug.Log("CC");
                if (DataUserGold >= PriceKunai2Skill)
                {
                    DataUserGold = DataUserGold - PriceKunai2Skill;
                    GameManager.instance.setTotalGold(DataUserGold);
                    ActiveKunai2Skill = 1;
                    GameManager.instance.setActiveKunai2Skill1(ActiveKunai2Skill);
                    Debug.Log("Kunai2SkillActiveTrue");
                }
            }
        }
        else if (MenuGameBTN.CheckStoreKunai3SkillBTN == true)
        {
            MenuGameBTN.CheckStoreKunai3SkillBTN = false;
            if (SetLevelUserNow.LevelUserNow == 1 || SetLevelUserNow.LevelUserNow == 2 || SetLevelUserNow.LevelUserNow == 3)
            {
                if (DataUserGold >= PriceKunai3Skill)
                {
                    DataUserGold = DataUserGold - PriceKunai3Skill;
                    GameManager.instance.setTotalGold(DataUserGold);
                    ActiveKunai3Skill = 1;
                    GameManager.instance.setActiveKunai3Skill1(ActiveKunai3Skill);
                    Debug.Log("Kunai3SkillActiveTrue");
                }
            }
        }
    }
}
