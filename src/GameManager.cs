/*
 * Keeps the player's progress in PlayerPrefs under fixed string keys: the current level, total
 * gold, seven skill flags and two win counters. One object survives scene loads and is reachable
 * through the static instance field. Awake first settles which object that is, then writes zero
 * defaults on the very first run. Other scripts read and write the values only through the get and
 * set pairs. These go straight to PlayerPrefs with no cached copy, so a set is seen by the next
 * get.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class GameManager : MonoBehaviour {
    /// <summary>
    /// Set by the first GameManager to wake and null until then, so callers that may run earlier
    /// need a null check.
    /// </summary>
    public static GameManager instance;

    //Keys
    const string LevelUserNow = "Level User Now";
    const string TOTAL_GOLD = "Total Gold";

    const string SetActiveFireSkill= "Set Active Fire Skill";
    const string SetActiveWaterSkill = "Set Active Water Skill";
    const string SetActiveThunderSkill = "Set Active Thunder Skill";
    const string SetActiveWindSkill = "Set Active Wind Skill";
    const string SetActiveRockSkill = "Set Active Rock Skill";
    const string SetActiveKunai2Skill = "Set Active Kunai2 Skill";
    const string SetActiveKunai3Skill = "Set Active Kunai3 Skill";

    const string SetUserWinLevelChuunin = "SetUserWinLevelChuunin";
    const string SetUserWinLevelJounin = "SetUserWinLevelJounin";

    // Use this for initialization
    void Start () {


    }

    /// <summary>
    /// Runs on every Awake, but the marker key limits the body to one run for the stored
    /// preferences: once it is written, HasKey is true on every later launch.
    /// </summary>
    void IsGameStartedForTheFirstTime()
    {
        if (!PlayerPrefs.HasKey("IsGameStartedForTheFirstTime"))
        {
            // Seeds every counter and flag with 0 so later reads find explicit values.
            PlayerPrefs.SetInt(TOTAL_GOLD, 0);
            PlayerPrefs.SetInt(LevelUserNow, 0);

            PlayerPrefs.SetInt(SetActiveFireSkill, 0);
            PlayerPrefs.SetInt(SetActiveWaterSkill, 0);
            PlayerPrefs.SetInt(SetActiveThunderSkill, 0);
            PlayerPrefs.SetInt(SetActiveWindSkill, 0);
            PlayerPrefs.SetInt(SetActiveRockSkill, 0);
            PlayerPrefs.SetInt(SetActiveKunai2Skill, 0);
            PlayerPrefs.SetInt(SetActiveKunai3Skill, 0);

            //SetUserWinLevelChuunin SetUserWinLevelJounin
            PlayerPrefs.SetInt(SetUserWinLevelChuunin, 0);
            PlayerPrefs.SetInt(SetUserWinLevelJounin, 0);
            // Written last; its stored value is never read here, only its presence matters to
            // HasKey.
            PlayerPrefs.SetInt("IsGameStartedForTheFirstTime", 0);
        }
    }

    // Update is called once per frame
    void Update () {

    }

    void Awake()
    {
        // Singleton setup runs before the first-run seeding; a duplicate being destroyed still
        // makes the seeding call, which does nothing once the marker exists.
        _MakeSingleInstance();
        IsGameStartedForTheFirstTime();
    }

    void _MakeSingleInstance()
    {
        // A second GameManager destroys its own GameObject, so the first one stays the only
        // instance.
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            // Without this the object would be unloaded with its scene, and instance would then
            // point at a destroyed object.
            DontDestroyOnLoad(gameObject);
        }
    }

    public void setLevelUser(int level)
    {
        PlayerPrefs.SetInt(LevelUserNow, level);
    }
    public int getLevelUser()
    {
        return PlayerPrefs.GetInt(LevelUserNow);
    }
    public void setTotalGold(int gold)
    {
        PlayerPrefs.SetInt(TOTAL_GOLD, gold);
    }
    public int getTotalGold()
    {
        return PlayerPrefs.GetInt(TOTAL_GOLD);
    }
    /// <summary>
    /// Skill flags are ints; the store writes 1 when a skill is bought and 0 on reset.
    /// </summary>
    public void setActiveFireSkill1(int FireSkill)
    {
        PlayerPrefs.SetInt(SetActiveFireSkill, FireSkill);
    }
    public int getActiveFireSkill1()
    {
        return PlayerPrefs.GetInt(SetActiveFireSkill);
    }
    //----------------------SetActiveWindSkill--------
    public void setActiveWindSkill1(int WindSkill)
    {
        PlayerPrefs.SetInt(SetActiveWindSkill, WindSkill);
    }
    public int getActiveWindSkill1()
    {
        return PlayerPrefs.GetInt(SetActiveWindSkill);
    }
    //----------------------SetActiveWaterSkill--------
    public void setActiveWaterSkill1(int WaterSkill)
    {
        PlayerPrefs.SetInt(SetActiveWaterSkill, WaterSkill);
    }
    public int getActiveWaterSkill1()
    {
        return PlayerPrefs.GetInt(SetActiveWaterSkill);
    }
    //----------------------SetActiveThunderSkill--------
    public void setActiveThunderSkill1(int ThunderSkill)
    {
        PlayerPrefs.SetInt(SetActiveThunderSkill, ThunderSkill);
    }
    public int getActiveThunderSkill1()
    {
        return PlayerPrefs.GetInt(SetActiveThunderSkill);
    }
    //-----------------SetActiveRockSkill--------
    public void setActiveRockSkill1(int RockSkill)
    {
        PlayerPrefs.SetInt(SetActiveRockSkill, RockSkill);
    }
    public int getActiveRockSkill1()
    {
        return PlayerPrefs.GetInt(SetActiveRockSkill);
    }
    //----------------SetActiveKunai2Skill--------
    public void setActiveKunai2Skill1(int Kunai2Skill)
    {
        PlayerPrefs.SetInt(SetActiveKunai2Skill, Kunai2Skill);
    }
    public int getActiveKunai2Skill1()
    {
        return PlayerPrefs.GetInt(SetActiveKunai2Skill);
    }
    //------------------SetActiveKunai3Skill
    public void setActiveKunai3Skill1(int Kunai3Skill)
    {
        PlayerPrefs.SetInt(SetActiveKunai3Skill, Kunai3Skill);
    }
    public int getActiveKunai3Skill1()
    {
        return PlayerPrefs.GetInt(SetActiveKunai3Skill);
    }
    //-----------SetUserWinLevelChuunin SetUserWinLevelJounin
    public void SetUserWinLevelChuunin1(int MissionLevelChuunin)
    {
        // Win counters store whatever value the caller passes; no range is checked.
        PlayerPrefs.SetInt(SetUserWinLevelChuunin, MissionLevelChuunin);
    }
    public int GetUserWinLevelChuunin1()
    {
        return PlayerPrefs.GetInt(SetUserWinLevelChuunin);
    }
    public void SetUserWinLevelJounin1(int MissionLevelJounin)
    {
        PlayerPrefs.SetInt(SetUserWinLevelJounin, MissionLevelJounin);
    }
    public int GetUserWinLevelJounin1()
    {
        return PlayerPrefs.GetInt(SetUserWinLevelJounin);
    }
}
