/*
 * Slides this panel downward at SpeedPanel (4 units per second) once the round ends. On a win, it
 * moves only while NPCMove.CheckCheckPanelPlaySceneMoveDown1 is also true; on a loss, it moves at
 * once. Entering a trigger tagged BoxStopPanel1 or BoxStopPanel2 latches a stop flag, and from
 * then on vertical velocity is zeroed every physics step.
 */
using UnityEngine;

public class GamePlayScenePanelMove : MonoBehaviour
{
    private Rigidbody2D PanelBody;
    private float SpeedPanel = 4f;
    private bool CheckStopBoxPanel1 = false, CheckStopBoxPanel2 = false;
    void Start()
    {
        
    }
    void Awake()
    {
        PanelBody = GetComponent<Rigidbody2D>();
    }
    void Update()
    {
        
    }
    private void FixedUpdate() {
        PanelMove();
    }
    private void PanelMove()
    {  
        if(SetUserWinOrLose.CheckPanelMoveDownUserWin == true)
        {
            if(NPCMove.CheckCheckPanelPlaySceneMoveDown1 == true)
            {
                PanelBody.velocity = new Vector2(PanelBody.velocity.x, -SpeedPanel);
            }
        }
        else if(SetUserWinOrLose.CheckPanelMoveDownUserLose == true)
        {
            PanelBody.velocity = new Vector2(PanelBody.velocity.x, -SpeedPanel);
        }

        // The stop checks run after the move step, so a latched stop overrides the downward push
        // within the same step. Horizontal velocity is kept. The stop flags are never cleared
        // here.
        if (CheckStopBoxPanel1 == true)
        {
            PanelBody.velocity = new Vector2(PanelBody.velocity.x, 0);
        }
        if (CheckStopBoxPanel2 == true)
        {
            PanelBody.velocity = new Vector2(PanelBody.velocity.x, 0);
        }
    }
    void OnTriggerEnter2D(Collider2D Target)
    {
        if(Target.tag == "BoxStopPanel1")
        {
            CheckStopBoxPanel1 = true;
        }
        else if(Target.tag == "BoxStopPanel2")
        {
            CheckStopBoxPanel2 = true;
        }
    }
}
