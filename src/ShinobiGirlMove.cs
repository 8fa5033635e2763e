/*
 * Drives the second player character: it takes damage from samurai hits, plays its death, idle,
 * glide and jump animations and keeps its health slider current. Trigger and collision callbacks
 * only set flags, and the next Update acts on them. The character jumps when ShinobiMove raises a
 * shared flag, and it reports its own death through a static flag that other scripts read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
 


public class ShinobiGirlMove : MonoBehaviour
{
	public static bool CheckShinobiGirlIsAlive = true;
	
	Animator anim;
	bool CheckShinobiGirlGlide;
	/// <summary>
	/// Static and shared by every script that reads it; each hit subtracts a damage value taken
	/// from ShinobiMove.
	/// </summary>
	public static float HpPlayer = 1300f;  //new user = 1300
	public static float HpPlayer1 = 1300f;
	
	public Slider HpShinobiBoySlider;
	bool checkSamuraiCuted;
	bool checkSamuraiBossCuted;
	public static bool CheckShinobiFling2;
	/// <summary>
	/// Copied from HpPlayer only to set the slider's starting value.
	/// </summary>
	float PlayerCurrentHP;  

	
	[SerializeField]
    GameObject BloodShinobi_Effect;
	public static Rigidbody2D ShinobiGirlBody;

    // Start is called before the first frame update
    void Start()
    {
		
    }

    // Update is called once per frame
    void Update()
    {
		NinjaGirlMove();
		
			Set_ShinobiGirlDied();
			Set_UserWin();
			SetHP();
		 
		
    }//update----
    
    
    void Awake()
	{	
		anim = GetComponent<Animator>();
		PlayerCurrentHP = HpPlayer;
		
		// The slider's maximum is the health at load time, so if HpPlayer is already below its
		// starting value the bar is not full.
		HpShinobiBoySlider.maxValue = HpPlayer;
		HpShinobiBoySlider.value = PlayerCurrentHP;
		HpShinobiBoySlider.minValue = 0;
		
		ShinobiGirlBody = GetComponent<Rigidbody2D>();
		// The low gravity scale makes the character fall slowly after the upward push in
		// Set_ShinobiJumpSkill.
		ShinobiGirlBody.gravityScale = 0.3f ;
	}
	
	void Set_ShinobiGirlDied()
	{
		if (HpPlayer <= 0)
        {
            CheckShinobiGirlIsAlive = false;            
            anim.SetBool("GirlShinobiDied", true);
        }
	}
	
	void SetHP()
	{
		HpShinobiBoySlider.value = HpPlayer;
	}
	
	
	void NinjaGirlMove()
	{
		
		// Only one hit is applied per frame: a boss hit that arrives together with a samurai hit
		// waits one frame.
		if(checkSamuraiCuted)
		  {
		   checkSamuraiCuted = false;
		   HpPlayer -= ShinobiMove.DameOfEnemy;	
		  Vector3 BloodInScreen = transform.position;
            // The blood effect appears 1.3 units to the left of and 0.3 units above the character,
            // and is removed after 0.3 seconds.
            BloodInScreen.x -= 1.3f;
            BloodInScreen.y += 0.3f;
            GameObject BloodPreFabs = Instantiate(BloodShinobi_Effect, BloodInScreen, Quaternion.identity) as GameObject;
            Destroy(BloodPreFabs, 0.3f);
		  }else if(checkSamuraiBossCuted)
		  {
		   checkSamuraiBossCuted = false;
		   HpPlayer -= ShinobiMove.DameOfEnemyBoss;		 
		   Vector3 BloodInScreen = transform.position;
            BloodInScreen.x -= 1.3f;
            BloodInScreen.y += 0.3f;
            GameObject BloodPreFabs = Instantiate(BloodShinobi_Effect, BloodInScreen, Quaternion.identity) as GameObject;
            Destroy(BloodPreFabs, 0.3f);
		  }
		else if (ShinobiMove.checkShinobiIsAlive == false && CheckShinobiGirlIsAlive == true)
        {                  
            anim.SetBool("GirlShinobiIdle", true);
		}
		else if(CheckShinobiGirlGlide == true)         
        {
			anim.SetBool("GirlShinobiGlide", true);			
		}
		else if(CheckShinobiGirlGlide == false)
		{
			anim.SetBool("GirlShinobiGlide", false);
		}
		
		// The shared flag is consumed here, so each request from ShinobiMove gives one jump.
		if(ShinobiMove.CheckShinobiGirlJump)
		{
			ShinobiMove.CheckShinobiGirlJump = false;
			StartCoroutine(WaitShinobiGirlJump());
		}
		else if(ShinobiMove.CheckShinobiGirlJump == false)
		{
			anim.SetBool("GirlShinobiJump", false);
		}
		
	}//func
	
	void Set_ShinobiJumpSkill()
    {
	  // Replaces only the vertical speed and keeps the horizontal one; the airborne flag stays set
	  // until the character touches an object tagged Road.
	  ShinobiGirlBody.velocity = new Vector2(ShinobiGirlBody.velocity.x, 10f);
	  CheckShinobiFling2 = true;
	}//func
	
	void Set_UserWin()
	{
		if(NPCMove.CheckLoadAnimShinobiIdle)
		{	
			anim.SetBool("GirlShinobiIdle", true);	
		}
	}
	
	IEnumerator WaitShinobiGirlJump()
    {
        yield return new WaitForSeconds(0f);
        Set_ShinobiJumpSkill();
		anim.SetBool("GirlShinobiJump", true);
    }
   
    void OnCollisionEnter2D(Collision2D target)
    {
		if(target.gameObject.tag == "Road")
        {
            CheckShinobiFling2 = false;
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
        }else if(Target.tag == "BoxSetAnimGlide")
		{
			CheckShinobiGirlGlide = true;
		}
		else if(Target.tag == "BoxSetStarGamePlay")
		{
			CheckShinobiGirlGlide = false;
		}
		
	}

}//class----
