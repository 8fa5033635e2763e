/*
 * Looks up three scene objects by name when it wakes, then destroys all three in any frame where
 * either player character is no longer alive, or where a win has been flagged.
 */
using UnityEngine;

public class DestroySpawner : MonoBehaviour
{
    private GameObject TempDesTroy;
    private GameObject TempDesTroy2;
    private GameObject TempDesTroy3;
    void Start()
    {
        
    }
    void Awake()
    {
        TempDesTroy = GameObject.Find("SpawnerSamurai-Enemy");
        TempDesTroy2 = GameObject.Find("SpawnerSamurai-Boss");
        TempDesTroy3 = GameObject.Find("BoxSpawnerRock");
    }
    void Update()
    {
        if(ShinobiMove.checkShinobiIsAlive == false || ShinobiGirlMove.CheckShinobiGirlIsAlive == false)
        {
            Destroy(TempDesTroy);
            Destroy(TempDesTroy2);
            Destroy(TempDesTroy3);
        }
        else if(SetUserWinOrLose.CheckUserWin == true){
            // Clearing the shared flag here makes the win branch fire only once, and every other
            // reader of CheckUserWin sees false from then on.
            SetUserWinOrLose.CheckUserWin = false;
            Destroy(TempDesTroy);
            Destroy(TempDesTroy2);
            Destroy(TempDesTroy3);
        }
    }
}
