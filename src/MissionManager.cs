/*
 * Every frame, works out the user's rank from GameManager's two stored win totals compared with
 * static thresholds. It writes that rank to SetLevelUserNow.LevelUserNow and to GameManager, and
 * shows the matching success image. It also consumes MenuGameBTN's reset flag by zeroing both
 * totals. The reset runs after SetLevel, so the lowered rank shows from the next frame.
 */
using UnityEngine;

public class MissionManager : MonoBehaviour {

	/// <summary>
	/// These are static and mutable, and TXTManager also displays them.
	/// </summary>
	public static int MissionChuunin = 3000;

	public static int MissionChuuninTemp;
	public static int MissionJounin = 7000;
	public static int MissionJouninTemp;
	public static MissionManager instance;

	public GameObject ImaSuccessChuuninLevel;
	private bool CheckImaSuccessChuuninLevel;
	public GameObject ImaSuccessJouninLevel;
	private bool CheckImaSuccessJouninLevel;
	public GameObject ImaSuccessSanninLevel;
	private bool CheckImaSuccessSanninLevel;
	// Use this for initialization
	void Start () {
	
	}

	void Awake () {
		
	}
	
	// Update is called once per frame
	void Update () {
		

		SetLevel ();
		ResetMission ();
	
		
	}

	void _MakeSingleInstance() {
		
		if (instance != null) {
			
			Destroy (gameObject);
		} else {
			instance = this;
			DontDestroyOnLoad (gameObject);
		}
		
	}

	void LoadImaSuccessMission () {



		if (GameManager.instance.getLevelUser()  == 1) {

			ImaSuccessChuuninLevel.SetActive(true);

		}else if (GameManager.instance.getLevelUser() == 2) {
            
			
			ImaSuccessJouninLevel.SetActive(true);
			
		} else if (GameManager.instance.getLevelUser () == 3) {
			
			ImaSuccessSanninLevel.SetActive (true);
			
		}
	
	}


	void ResetMission() {

		if (MenuGameBTN.CheckResetUserWinMission) {
			MenuGameBTN.CheckResetUserWinMission = false;

			GameManager.instance.SetUserWinLevelChuunin1 (0);
			GameManager.instance.SetUserWinLevelJounin1(0);

		}
	}
	/// <summary>
	/// The two threshold checks are separate ifs, not else-ifs, so when both totals pass, the level
	/// is set to 2 and then to 3 and ends at 3. The Jounin check does not require the Chuunin one:
	/// totals 1000 and 8000 give level 3, 3500 and 2000 give level 2, and both below give level 1.
	/// No success image is ever turned off here.
	/// </summary>
	void SetLevel() {




		if (GameManager.instance.GetUserWinLevelChuunin1() >= MissionChuunin) {
			SetLevelUserNow.LevelUserNow = 2;
			GameManager.instance.setLevelUser(SetLevelUserNow.LevelUserNow);
			ImaSuccessJouninLevel.SetActive (true);
		}

		if (GameManager.instance.GetUserWinLevelJounin1() >= MissionJounin) {
				SetLevelUserNow.LevelUserNow = 3;
			GameManager.instance.setLevelUser(SetLevelUserNow.LevelUserNow);
				ImaSuccessSanninLevel.SetActive (true);
			}


		if (GameManager.instance.GetUserWinLevelChuunin1() < MissionChuunin && GameManager.instance.GetUserWinLevelJounin1() < MissionJounin) {

			SetLevelUserNow.LevelUserNow = 1;
			GameManager.instance.setLevelUser(SetLevelUserNow.LevelUserNow);
			ImaSuccessChuuninLevel.SetActive(true);

		}
			




	}
}
