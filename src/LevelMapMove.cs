/*
 * Slides the level map table down on the play flag from MenuGameBTN and back up on the close flag
 * by setting its Rigidbody2D y speed. A trigger hit with either stop box sets a flag that halts it
 * on a later Update.
 */
using UnityEngine;

public class LevelMapMove : MonoBehaviour
{
    GameObject LevelMapTable;
    Rigidbody2D RIGILevelMapTable;
    bool CheckStopMoveLevelMapMove;
    bool CheckStopMoveLevelMapMove2;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {

    }
    void Awake()
    {
        RIGILevelMapTable = this.GetComponent<Rigidbody2D>();
    }
    // Update is called once per frame
    void Update()
    {
        LevelMapTableMove();
    }
    void LevelMapTableMove()
    {
        // The first stop box flag is checked before the close press, so a pending stop from that
        // box is applied first and the close press waits a frame.
        if(MenuGameBTN.CheckPlayGameBTN==true)
        {
            MenuGameBTN.CheckPlayGameBTN = false;
            RIGILevelMapTable.velocity = new Vector2(RIGILevelMapTable.velocity.x, -speed);
        }
        else if (CheckStopMoveLevelMapMove == true)
        {
            CheckStopMoveLevelMapMove = false;
            RIGILevelMapTable.velocity = new Vector2(RIGILevelMapTable.velocity.x,0);
        }
        else if (MenuGameBTN.CheckCloseMenuGameBTN == true)
        {
            MenuGameBTN.CheckCloseMenuGameBTN = false;
            RIGILevelMapTable.velocity = new Vector2(RIGILevelMapTable.velocity.x, speed);
        }
        else if (CheckStopMoveLevelMapMove2 == true)
        {
            CheckStopMoveLevelMapMove2 = false;
            RIGILevelMapTable.velocity = new Vector2(RIGILevelMapTable.velocity.x, 0);
        }
    }
    void OnTriggerEnter2D(Collider2D Target)
    {
        if(Target.tag== "StopBoxLevelMapTable")
        {
            CheckStopMoveLevelMapMove = true;
        }
        else if (Target.tag == "StopBox2LevelMapTable")
        {
            CheckStopMoveLevelMapMove2 = true;
        }
    }
}
