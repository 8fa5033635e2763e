/*
 * Holds the selected difficulty: it maps the menu choice to a target distance and to a bonus
 * level, and shows the matching background. Start uses the Chuunin distance by default, and Update
 * then overrides it from MenuGameBTN each frame. SetUserWinOrLose reads the distance and SetBonus
 * reads the level; the label shows the rank stored by GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetLevelGamePlay : MonoBehaviour
{
    /// <summary>
    /// Distance the player must reach to win; SetUserWinOrLose compares its counter against it.
    /// </summary>
    public static float SGamePlay;
    public static float ChuuninLevel = 1000f;
    public static float JoninLevel = 2000f;
    public static float SanninLevel = 5000f;

    public static int CheckLevelForSetBonus = 1;
    public Text LevelUserNowTXT;
    public GameObject ChuuninBG;
    public GameObject JoninBG;
    public GameObject SanninBG;

    // Start is called before the first frame update
    void Start()
    {
        SGamePlay = ChuuninLevel;
    }

    // Update is called once per frame
    void Update()
    {
        Set_Level();
        SetTXTlevelUserNow();
    }

    void Set_Level()
    {
        // Any value other than 1, 2 or 3 leaves the previous distance, background and bonus level
        // unchanged.
        if (MenuGameBTN.CheckLickLevelUser == 1)
        {
            SGamePlay = ChuuninLevel;
            ChuuninBG.SetActive(true); JoninBG.SetActive(false); SanninBG.SetActive(false);
            CheckLevelForSetBonus = 1;
        }
        else if (MenuGameBTN.CheckLickLevelUser == 2)
        {
            SGamePlay = JoninLevel;
            ChuuninBG.SetActive(false); JoninBG.SetActive(true); SanninBG.SetActive(false);
            CheckLevelForSetBonus = 2;
        }
        else if (MenuGameBTN.CheckLickLevelUser == 3)
        {
            SGamePlay = SanninLevel;
            ChuuninBG.SetActive(false); JoninBG.SetActive(false); SanninBG.SetActive(true);
            CheckLevelForSetBonus = 3;
        }
    }

    void SetTXTlevelUserNow()
    {
        
        // Level 1 sets no colour, so the label keeps the colour it already had.
        if (GameManager.instance.getLevelUser() == 1)
        {
            LevelUserNowTXT.text = "Chuunin";
        }
        else if (GameManager.instance.getLevelUser() == 2)
        {
            LevelUserNowTXT.text = "Jounin";
            LevelUserNowTXT.color = new Color32(135, 1, 1, 255); //870101
            
        }
        else if (GameManager.instance.getLevelUser() == 3)
        {
            LevelUserNowTXT.text = "Sannin";
            LevelUserNowTXT.color = new Color32(255, 0, 26, 255); //FF001A
        }
    }
}
