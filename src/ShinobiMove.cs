using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



/// <summary>
/// The boy ninja: acts on the HUD button flags, starts the run in the start zone, takes enemy damage
/// and asks ShinobiGirlMove to jump with him.
/// </summary>
public class ShinobiMove : MonoBehaviour
{
	public static bool checkShinobiIsAlive = true;
	
	/// <summary>
	/// Health is static, so it lasts across scenes; ResetGamePlay sets it back to HpPlayer1.
	/// </summary>
	public static float HpPlayer = 1300f;  //new user = 1300
	public static float HpPlayer1 = 1300f;
	// What one hit takes off either ninja; a ninja survives several hits.
	public static float DameOfEnemy = 50f;
	public static float DameOfEnemyBoss = 100f;
	
	public static bool CheckShinobiFling;
	public static bool CheckShinobiGirlJump;
	
	public static bool CheckGameStartForScrollingBG;
	public static bool CheckGameStartForScrollingRoad;
	public static bool CheckGameStartForSetActiveSkill;
	public static bool CheckSet_S_Update;
	
	public static bool CheckLoadSoundKatanaCuting;
	public static bool CheckLoadSoundSkill;
	public static bool CheckLoadSoundSkillKunai2;
	public static bool CheckLoadSoundSkillKunai3;
	
	public static int SamuraiUserKilled;
	public static int SamuraiBossUserKilled;
	public static bool CheckKillSamuraiForSetBonus;
	public static bool CheckKillSamuraiBossForSetBonus;
	
	Animator anim;
	public Slider HpShinobiBoySlider;
	bool checkSamuraiCuted;
	bool checkSamuraiBossCuted;
	bool checkHPBonus;
	float PlayerCurrentHP;
	
	[SerializeField]
	GameObject BloodShinobi_Effect;
	[SerializeField]
	GameObject Shinobi_Katana_S1, Shinobi_Kunai1, Shinobi_Kunai2, Shinobi_Kunai3;
	[SerializeField]
	GameObject Shinobi_FireSkill, Shinobi_WaterSkill, Shinobi_ThunderSkill, Shinobi_RockSkill, Shinobi_WindSkill;
	Rigidbody2D ShinobiBody;

    // Start is called before the first frame update
    void Start()
    {
		
    }

    // Update is called once per frame
    void Update()
    {
		NinjaMove();
		NinjaAttack();
		
			// Order: damage is applied, death is checked, then the slider shows the new health in
			// the same frame.
			Set_ShinobiDied();
			Set_UserWin();
			SetHP();
		
    }//update----
    
    
    void Awake()
	{	
		anim = GetComponent<Animator>();
		PlayerCurrentHP = HpPlayer;
		
		// Set maxValue before value, or the slider would clamp value to the old maximum.
		HpShinobiBoySlider.maxValue = HpPlayer;
		HpShinobiBoySlider.value = PlayerCurrentHP;
		HpShinobiBoySlider.minValue = 0;
		
		ShinobiBody = GetComponent<Rigidbody2D>();
	}
	
	void Set_ShinobiDied()
	{
		if (HpPlayer <= 0)
        {
            checkShinobiIsAlive = false;            
            anim.SetBool("ShinobiDied", true);
        }
	}
	
	void SetHP()
	{
		HpShinobiBoySlider.value = HpPlayer;
	}
	
	
	void NinjaMove()
	{
		
		// Only one hit or pickup is applied per frame, as for the girl.
		if(checkSamuraiCuted)
		  {
		   checkSamuraiCuted = false;
		   HpPlayer -= DameOfEnemy;	
		   Set_Blood();
		  }else if(checkSamuraiBossCuted)
		  {
		   checkSamuraiBossCuted = false;
		   HpPlayer -= DameOfEnemyBoss;		 
		   Set_Blood();
		  }else if(checkHPBonus)
		  {
		   checkHPBonus = false;
		   // A pickup gives back one samurai hit, never above full health.
		   HpPlayer += DameOfEnemy;
		   if(HpPlayer > HpPlayer1)
		   {
			HpPlayer = HpPlayer1;
		   }
		  }
		
		// The request flag is cleared at once so a single press causes only one jump.
		if(GamePlayController.CheckShinobi_Jump_BTN)
		{
			GamePlayController.CheckShinobi_Jump_BTN = false;
			Set_ShinobiJumpSkill();
			anim.SetBool("ShinobiJump", true);
		}
		else if(CheckShinobiFling == false)
		{
			anim.SetBool("ShinobiJump", false);
		}
		
	}//func
	
	void Set_Blood()
	{
		// Blood appears 1.3 left and 0.3 above the ninja and is removed after 0.3 s.
		Vector3 BloodInScreen = transform.position;
		BloodInScreen.x -= 1.3f;
		BloodInScreen.y += 0.3f;
		GameObject BloodPreFabs = Instantiate(BloodShinobi_Effect, BloodInScreen, Quaternion.identity) as GameObject;
		Destroy(BloodPreFabs, 0.3f);
	}
	
	/// <summary>
	/// Each button flag is cleared as it is read. The kunai fly on GamePlayController's move flags,
	/// which KunnaiMove and Kunai2Move read.
	/// </summary>
	void NinjaAttack()
	{
		if(GamePlayController.CheckShinobi_Attack_BTN)
		{
			GamePlayController.CheckShinobi_Attack_BTN = false;
			anim.SetBool("ShinobiAttack", true);
			CheckLoadSoundKatanaCuting = true;
			// The slash stands 1.5 in front of the boy for 0.3 s.
			Vector3 S1InScreen = transform.position;
			S1InScreen.x += 1.5f;
			GameObject S1PreFabs = Instantiate(Shinobi_Katana_S1, S1InScreen, Quaternion.identity) as GameObject;
			Destroy(S1PreFabs, 0.3f);
		}
		else
		{
			anim.SetBool("ShinobiAttack", false);
		}
		
		if(GamePlayController.CheckShinobi_ThrowKunai_BTN)
		{
			GamePlayController.CheckShinobi_ThrowKunai_BTN = false;
			Instantiate(Shinobi_Kunai1, transform.position, Quaternion.identity);
		}
		else if(GamePlayController.CheckShinobi_ThrowKunai2_BTN)
		{
			GamePlayController.CheckShinobi_ThrowKunai2_BTN = false;
			CheckLoadSoundSkillKunai2 = true;
			Instantiate(Shinobi_Kunai2, transform.position, Quaternion.identity);
		}
		else if(GamePlayController.CheckShinobi_ThrowKunai3_BTN)
		{
			GamePlayController.CheckShinobi_ThrowKunai3_BTN = false;
			CheckLoadSoundSkillKunai3 = true;
			Instantiate(Shinobi_Kunai3, transform.position, Quaternion.identity);
		}
		else if(GamePlayController.CheckShinobi_FireSkill_BTN)
		{
			GamePlayController.CheckShinobi_FireSkill_BTN = false;
			Set_Skill(Shinobi_FireSkill);
		}
		else if(GamePlayController.CheckShinobi_WaterSkill_BTN)
		{
			GamePlayController.CheckShinobi_WaterSkill_BTN = false;
			Set_Skill(Shinobi_WaterSkill);
		}
		else if(GamePlayController.CheckShinobi_ThunderSkill_BTN)
		{
			GamePlayController.CheckShinobi_ThunderSkill_BTN = false;
			Set_Skill(Shinobi_ThunderSkill);
		}
		else if(GamePlayController.CheckShinobi_RockSkill_BTN)
		{
			GamePlayController.CheckShinobi_RockSkill_BTN = false;
			Set_Skill(Shinobi_RockSkill);
		}
		else if(GamePlayController.CheckShinobi_WindSkill_BTN)
		{
			GamePlayController.CheckShinobi_WindSkill_BTN = false;
			Set_Skill(Shinobi_WindSkill);
		}
	}//func
	
	void Set_Skill(GameObject Skill)
	{
		// The caster spawns its effect one frame after its Start, so it is removed 0.1 s later.
		CheckLoadSoundSkill = true;
		GameObject SkillPreFabs = Instantiate(Skill, transform.position, Quaternion.identity) as GameObject;
		Destroy(SkillPreFabs, 0.1f);
	}
	
	void Set_ShinobiJumpSkill()
    {
	  // Keeps horizontal speed and sets an upward speed of 10, as the girl's jump; CheckShinobiFling
	  // stays true until the body touches a Road.
	  ShinobiBody.velocity = new Vector2(ShinobiBody.velocity.x, 10f);
	  CheckShinobiFling = true;
	  CheckShinobiGirlJump = true;
	}//func
	
	void Set_UserWin()
	{
		if(NPCMove.CheckLoadAnimShinobiIdle)
		{	
			anim.SetBool("ShinobiIdle", true);	
		}
	}
   
    void OnCollisionEnter2D(Collision2D target)
    {
		if(target.gameObject.tag == "Road")
        {
            CheckShinobiFling = false;
        }
	}//func---
	
	
	void OnTriggerEnter2D(Collider2D Target)
    {
		if(Target.tag == "SamuraiCutingEffect")
        {
            checkSamuraiCuted = true;
        }else if(Target.tag == "SamuraiBossCutingEffect")
        {
            checkSamuraiBossCuted = true;
        }else if(Target.tag == "HPBonus")
		{
			checkHPBonus = true;
		}
		else if(Target.tag == "BoxSetStarGamePlay" && CheckGameStartForScrollingBG == false)
		{
			// The run starts once; a jump that passes the zone again starts nothing.
			CheckGameStartForScrollingBG = true;
			CheckGameStartForScrollingRoad = true;
			CheckGameStartForSetActiveSkill = true;
			CheckSet_S_Update = true;
		}
		
	}

}//class----
