/*
 * Moves the gold panel down on its open flag from MenuGameBTN and back up on its close flag by
 * setting the Rigidbody2D y speed. It halts when a trigger hit with either stop box sets a local
 * flag that a later Update reads.
 */
using UnityEngine;

public class GoldPanelMove : MonoBehaviour
{
    Rigidbody2D RIGIGameGoldPanel;
    public float speed;
    bool CheckStopMovePanel;
    bool CheckStopMovePanel2;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    void Awake()
    {
        RIGIGameGoldPanel = this.GetComponent<Rigidbody2D>();
    }
    // Update is called once per frame
    void Update()
    {
        GoldPanelMove1();
    }
    void GoldPanelMove1()
    {
        // Button flags are checked before the stop flags, and one branch runs per frame.
        if(MenuGameBTN.CheckMenuGameGoldPanelBTN==true)
        {
            MenuGameBTN.CheckMenuGameGoldPanelBTN = false;
            RIGIGameGoldPanel.velocity = new Vector2(RIGIGameGoldPanel.velocity.x, -speed);
        }
        else if(MenuGameBTN.CheckMenuGameGoldPanelBTNClose==true)
        {
            MenuGameBTN.CheckMenuGameGoldPanelBTNClose = false;
            RIGIGameGoldPanel.velocity = new Vector2(RIGIGameGoldPanel.velocity.x,speed);
        }
        else if(CheckStopMovePanel== true)
        {
            CheckStopMovePanel = false;
            RIGIGameGoldPanel.velocity = new Vector2(RIGIGameGoldPanel.velocity.x, 0);
        }
        else if (CheckStopMovePanel2 == true)
        {
            CheckStopMovePanel2 = false;
            RIGIGameGoldPanel.velocity = new Vector2(RIGIGameGoldPanel.velocity.x, 0);
        }
    }
    /// <summary>
    /// Both tags lead to the same halt; each string must match a stop box's tag exactly.
    /// </summary>
    void OnTriggerEnter2D(Collider2D Target)
    {
        if(Target.tag== "StopBoxLevelMapTable")
        {
            CheckStopMovePanel = true;
        }
        else if (Target.tag == "StopBox2LevelMapTable")
        {
            CheckStopMovePanel2 = true;
        }
    }
}
