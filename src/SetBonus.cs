/*
 * Tallies samurai and boss kills reported by ShinobiMove into bonus gold, shows the parts on
 * screen and adds the total to GameManager's saved gold. Each frame Update consumes at most one
 * kill flag, converts full kill batches into bonus, fixes the mission bonus from the level once
 * the player wins, redraws the four texts and then pays out. Payment happens only when
 * ResetGamePlay raises its one-shot flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
 
public class SetBonus : MonoBehaviour
{
	int KillSamuraiBonus ;
	int TempKillSamuraiBonus;
	int KillSamuraiBossBonus ;
	int TempKillSamuraiBossBonus;
	
	public static int MissionBonus ;
	public static int MissionBonusChuunin = 30;
	public static int MissionBonusJounin = 50;
	public static int MissionBonusSannin = 100;
	int TotalBonus ;
	public Text KillSamuraiBonusTXT;
	public Text KillSamuraiBossBonusTXT;
	public Text MissionBonusTXT;
	public Text TotalBonusTXT;


    // Start is called before the first frame update
    void Start()
    {	
    }

	/// <summary>
	/// Resets every tally when the object loads; MissionBonus is static, so without this a value
	/// from an earlier round would carry over.
	/// </summary>
	void Awake()
	{
		KillSamuraiBonus = 0;
		KillSamuraiBossBonus = 0;
		MissionBonus = 0;
        
		TempKillSamuraiBonus = 0;
		TempKillSamuraiBossBonus = 0;
	}

    // Update is called once per frame
    void Update()
    {
	   // The order matters: counts are updated before bonuses are computed, and texts are drawn
	   // before the payout, so the screen shows the same total that is paid.
	   GetKillsSamurai();
	   SetBonus1();
	   SetTXT();
	   SetBonus2();	 
    }

	/// <summary>
	/// Only one flag is consumed per frame because of the else-if; a boss kill raised together with
	/// a samurai kill waits for the next frame.
	/// </summary>
	void GetKillsSamurai()
	{
		if(ShinobiMove.CheckKillSamuraiForSetBonus)
		{
			ShinobiMove.CheckKillSamuraiForSetBonus = false;
			TempKillSamuraiBonus++;
            Debug.Log("sssss" + TempKillSamuraiBonus);
		}
		else if(ShinobiMove.CheckKillSamuraiBossForSetBonus)
		{
			ShinobiMove.CheckKillSamuraiBossForSetBonus = false;
			TempKillSamuraiBossBonus++;
		}
	}

	/// <summary>
	/// Every 50 samurai kills earn 30, and every 10 boss kills also earn 30; for example, 120
	/// samurai kills give 60, with 20 still counted. On a win the total includes the level's
	/// mission bonus, and on a loss it includes only the kill bonuses.
	/// </summary>
	void SetBonus1()
	{
		if( TempKillSamuraiBonus >= 50)
		{
			TempKillSamuraiBonus = 0;
			KillSamuraiBonus += 30;
			
			}
		else if( TempKillSamuraiBossBonus >= 10)
		{
			TempKillSamuraiBossBonus = 0;
			KillSamuraiBossBonus += 30;
			
			}
		else if(SetUserWinOrLose.CheckUserWin)
		{
			if (SetLevelGamePlay.CheckLevelForSetBonus == 1)
            {
                MissionBonus = MissionBonusChuunin;
            }
			else if (SetLevelGamePlay.CheckLevelForSetBonus == 2)
            {
                MissionBonus = MissionBonusJounin;
            }

            else if (SetLevelGamePlay.CheckLevelForSetBonus == 3)
            {
                MissionBonus = MissionBonusSannin;
            }

			TotalBonus = KillSamuraiBonus + KillSamuraiBossBonus + MissionBonus;		//total bonusทั้ง1,2,3
			
			}
		else if(SetUserWinOrLose.CheckUserLose)
		{
			TotalBonus = KillSamuraiBonus + KillSamuraiBossBonus;
			}
	}


	void SetBonus2()
	{			
		// The flag is cleared before paying, so the gold is added once for each time it is raised.
		if(ResetGamePlay.CheckSetTotalBonus)
		{
			ResetGamePlay.CheckSetTotalBonus = false;
			if(GameManager.instance != null)
			{
                GameManager.instance.setTotalGold(TotalBonus + GameManager.instance.getTotalGold());
            }
            
		}
	}
		
	void SetTXT()
	{
		KillSamuraiBonusTXT.text = ""+KillSamuraiBonus;
		KillSamuraiBossBonusTXT.text = ""+KillSamuraiBossBonus;
		MissionBonusTXT.text = ""+MissionBonus;
		TotalBonusTXT.text = ""+TotalBonus;
	}
		
}
