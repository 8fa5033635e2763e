/*
 * Runs the round's distance counter and decides the end of play. When ShinobiMove raises its start
 * flag, a chain of coroutines adds one unit every 0.3 seconds until the target from
 * SetLevelGamePlay is reached or either character dies. Reaching the target counts as a win: the
 * panels switch, static flags for other scripts are set and the win count for the level is saved.
 * A death counts as a loss.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SetUserWinOrLose : MonoBehaviour
{	

	public Text S_TXT;
	/// <summary>
	/// Static, so Awake resets it to zero for each new round.
	/// </summary>
	public static float S_Update = 0;
	/// <summary>
	/// Snapshot of the distance shown on the end panel, taken before the counter is cleared on a
	/// win.
	/// </summary>
	float S_IntForpanel;
	public Text S_IntForpanelTXT;
	public static bool CheckPanelMoveDownUserWin;
    public static bool CheckPanelMoveDownUserLose;
	public GameObject UI;
	public GameObject UI2;
	public static bool CheckFalseBtnXForDestroyBtnX;
	public GameObject UserLosePanelHeadTXT;
	public GameObject UserWinPanelHeadTXT;
	public GameObject IconSuccess;
	public GameObject IconFailed;
	public GameObject SpawnerSamurai;
	public static bool CheckUserWin;
	public static bool CheckUserLose;
	public static bool CheckUserWinForEnemyMove;
	
	
	public static bool CheckDestroySkillKunai3;
	public static bool checkActiveTrueNPC;
	
    // Start is called before the first frame update
    void Start()
    {
       
		
		
    }


    // Update is called once per frame
    void Update()
    {
		if(ShinobiMove.CheckSet_S_Update)
		{
			ShinobiMove.CheckSet_S_Update = false;
            // The flag is cleared first so that only one counting chain is started for each
            // request.
            StartCoroutine(Set_S_Update());
		}
		SetTXT();
        Set_UserLose();
		SetUserWin();
		
    }//update-------

    void Awake()
	{
		S_Update = 0;
	}
	
	void FixUpdate()
    {
	  
    }
	
	void SetTXT()
	{	
		S_TXT.text = S_Update + " M"; 
		S_IntForpanelTXT.text = S_IntForpanel + " M";
	}
	
	
	/// <summary>
	/// Each call waits, adds one and schedules the next call, so with the Chuunin target of 1000
	/// the win needs at least 300 seconds. The chain stops for good once either character is down,
	/// even if that character is later marked alive again.
	/// </summary>
	IEnumerator Set_S_Update()
    {
        yield return new WaitForSeconds(0.3f);
        S_Update++;
        if (S_Update < SetLevelGamePlay.SGamePlay)
        {
			if (ShinobiMove.checkShinobiIsAlive == true && ShinobiGirlMove.CheckShinobiGirlIsAlive == true)
			{
				StartCoroutine(Set_S_Update());
			}
            
        }
    }

	void SetUserWin()
	{
		
		// Resetting the counter to zero below means this block runs once for each time the target
		// is reached.
		if (S_Update >= SetLevelGamePlay.SGamePlay)
            {
			S_IntForpanel = S_Update;
			S_Update = 0;

			CheckDestroySkillKunai3 = true;
			checkActiveTrueNPC = true;
			CheckUserWinForEnemyMove = true;	
			
			CheckPanelMoveDownUserWin = true;
			UI.SetActive(false);
			UI2.SetActive(false);
			UserLosePanelHeadTXT.SetActive(false);
			UserWinPanelHeadTXT.SetActive(true);
			IconFailed.SetActive(false);
			IconSuccess.SetActive(true);
			CheckUserWin = true;
			CheckFalseBtnXForDestroyBtnX = true;

				// Win counts are kept only for levels 1 and 2; a level-3 win updates no count
				// here.
				if (MenuGameBTN.CheckLickLevelUser == 1)
				{

                    MissionManager.MissionChuuninTemp = GameManager.instance.GetUserWinLevelChuunin1();
				    MissionManager.MissionChuuninTemp++;
                    Debug.Log("MMMM"  + MissionManager.MissionChuuninTemp );
				    GameManager.instance.SetUserWinLevelChuunin1(MissionManager.MissionChuuninTemp);
				}
				else if (MenuGameBTN.CheckLickLevelUser == 2)
				{
                    MissionManager.MissionJouninTemp = GameManager.instance.GetUserWinLevelJounin1();
                    MissionManager.MissionJouninTemp++;
				    GameManager.instance.SetUserWinLevelJounin1(MissionManager.MissionJouninTemp);
                }
			
							
			
            }//if----

	}//func

	
	void Set_UserLose()
	{
        if (ShinobiGirlMove.CheckShinobiGirlIsAlive == false && ShinobiMove.checkShinobiIsAlive == false)
        {
            Debug.Log("&&");
            S_IntForpanel = S_Update;
            CheckDestroySkillKunai3 = true;
            CheckUserLose = true;

            CheckPanelMoveDownUserLose = true;
            UI.SetActive(false);
            UI2.SetActive(false);
            UserLosePanelHeadTXT.SetActive(true);
            UserWinPanelHeadTXT.SetActive(false);
            IconFailed.SetActive(true);
            IconSuccess.SetActive(false);
            CheckFalseBtnXForDestroyBtnX = true;
        }
        // This test also holds whenever the one above holds, and the counter is not reset, so the
        // loss state is set again on every frame while a character stays down.
        if (ShinobiGirlMove.CheckShinobiGirlIsAlive == false || ShinobiMove.checkShinobiIsAlive == false)    //ลดdelayกลับmenu
        {

            S_IntForpanel = S_Update;
            CheckDestroySkillKunai3 = true;
			CheckUserLose = true;

            CheckPanelMoveDownUserLose = true;


			UI.SetActive(false);
			UI2.SetActive(false);
			UserLosePanelHeadTXT.SetActive(true);
			UserWinPanelHeadTXT.SetActive(false);
			IconFailed.SetActive(true);
			IconSuccess.SetActive(false);
			CheckFalseBtnXForDestroyBtnX = true;
			
			
		}

	}//func

}//class
