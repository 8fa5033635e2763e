/*
 * Shows one of three hidden NPCs after a win or lose signal. Awake hides all three, and Update
 * polls SetUserWinOrLose.checkActiveTrueNPC. Each time that flag is raised, a coroutine activates
 * the NPC that matches MenuGameBTN.CheckLickLevelUser after 3 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnerNPC : MonoBehaviour
{

    public GameObject NPC1;
    public GameObject NPC2;
    public GameObject NPC3;
    // Start is called before the first frame update
    void Start()
    {

    }

    void Awake() 
    {
        NPC1.SetActive(false);
        NPC2.SetActive(false);
        NPC3.SetActive(false);
    }
    void Update()
    {
        SpawnerNPC1();
    }

    private void SpawnerNPC1() 
    {
        if(SetUserWinOrLose.checkActiveTrueNPC == true)
        {
            // Clearing the flag first means one raise starts one coroutine, not one per frame.
            SetUserWinOrLose.checkActiveTrueNPC = false;
            StartCoroutine(SpawnerNPC2());

        }
    }

    IEnumerator SpawnerNPC2()
    {

        yield return new WaitForSeconds(3f);
        // Only levels 1, 2 and 3 activate an NPC; any other value leaves all three hidden.
        if(MenuGameBTN.CheckLickLevelUser == 1)
        {
            NPC1.SetActive(true);
        }
        else if(MenuGameBTN.CheckLickLevelUser == 2)
        {
            NPC2.SetActive(true);
        }
        else if(MenuGameBTN.CheckLickLevelUser == 3)
        {
            NPC3.SetActive(true);
        }
        
    }


}
