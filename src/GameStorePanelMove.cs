/*
 * Slides the store panel up and down by setting the vertical speed of its Rigidbody2D, and shows
 * one of three store pages. Open and close flags from MenuGameBTN start the motion. Trigger hits
 * with the two stop boxes raise local flags that a later Update uses to halt it. The page index
 * moves on with each next-page flag and wraps after the third page.
 */
using UnityEngine;


public class GameStorePanelMove : MonoBehaviour
{
    Rigidbody2D RIGIGameStorePanel;
    public float speed;
    bool CheckStopMoveGameStorePanel;
    bool CheckStopMoveGameStorePanel2;
    public GameObject ChuuninStore, JoninStore, SaninStore;
    /// <summary>
    /// Page index, 1 to 3; it is briefly 4 just before it wraps.
    /// </summary>
    int GameStoreNextPage = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void Awake()
    {
        RIGIGameStorePanel = this.GetComponent<Rigidbody2D>();
    }
    // Update is called once per frame
    void Update()
    {
        GameStorePanelMove1();
        SetNextPage();
    }
    void GameStorePanelMove1()
    {
        // Open and close presses are checked before the stop flags, and only one branch runs per
        // frame; stop flags set in OnTriggerEnter2D take effect in a later Update.
        if(MenuGameBTN.CheckMenuGameStoreBTN==true)
        {
            MenuGameBTN.CheckMenuGameStoreBTN = false;
            // Negative y speed moves the panel down and close uses +speed to move it up; the x
            // speed is kept.
            RIGIGameStorePanel.velocity = new Vector2(RIGIGameStorePanel.velocity.x, -speed);
        }
        else if(MenuGameBTN.CheckMenuGameStoreCloseBTN == true)
        {
            MenuGameBTN.CheckMenuGameStoreCloseBTN = false;
            RIGIGameStorePanel.velocity = new Vector2(RIGIGameStorePanel.velocity.x, speed);
        }
        else if(CheckStopMoveGameStorePanel==true)
        {
            CheckStopMoveGameStorePanel = false;
            RIGIGameStorePanel.velocity = new Vector2(RIGIGameStorePanel.velocity.x,0);
        }
        else if (CheckStopMoveGameStorePanel2 == true)
        {
            CheckStopMoveGameStorePanel2 = false;
            RIGIGameStorePanel.velocity = new Vector2(RIGIGameStorePanel.velocity.x, 0);
        }
    }
    void SetNextPage()
    {
        if(MenuGameBTN.CheckGameStoreNextPageBTN==true)
        {
            MenuGameBTN.CheckGameStoreNextPageBTN = false;
            GameStoreNextPage++;
        }
        if(GameStoreNextPage==1)
        {
            ChuuninStore.SetActive(true);
            JoninStore.SetActive(false);
            SaninStore.SetActive(false);
        }
        else if (GameStoreNextPage == 2)
        {
            ChuuninStore.SetActive(false);
            JoninStore.SetActive(true);
            SaninStore.SetActive(false);
        }
        else if(GameStoreNextPage==3)
        {
            ChuuninStore.SetActive(false);
            JoninStore.SetActive(false);
            SaninStore.SetActive(true);
        }
        // The wrap check comes after the page switch: going from 3 to 4 leaves the third page
        // showing for that frame, then the index becomes 1 and the first page shows on the next
        // frame.
        if(GameStoreNextPage>3)
        {
            GameStoreNextPage = 1;
        }
    }
    void OnTriggerEnter2D(Collider2D Target)
    {
        if(Target.tag== "StopBoxLevelMapTable")
        {
            CheckStopMoveGameStorePanel = true;
        }
        else if (Target.tag == "StopBox2LevelMapTable")
        {
            CheckStopMoveGameStorePanel2 = true;
        }
    }
}
