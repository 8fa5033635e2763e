/*
 * Spawns Samurai_Boss in waves every 15 seconds, sized by MenuGameBTN.CheckLickLevelUser. Update
 * draws new wave sizes every frame, and the SpawnerBoss coroutine reads them while it spawns,
 * waiting 0.3 seconds between bosses at levels 2 and 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnerSamuraiBoss : MonoBehaviour
{
    [SerializeField]
    private GameObject Samurai_Boss;
    private BoxCollider2D Box;
    private int MaxSpawChuunin;
    private int MaxSpawJounin;
    private int MaxSpawSannin;
    
    void Start()
    {
        StartCoroutine(SpawnerBoss());
    }
    void Awake() 
    {
        Box = GetComponent<BoxCollider2D>();

    }

    /// <summary>
    /// The integer ranges exclude their maximum, so level 2 gets 1 to 3 bosses and level 3 gets 3
    /// to 6. MaxSpawChuunin stays 1.
    /// </summary>
    void Update()
    {
        MaxSpawChuunin = 1;
        MaxSpawJounin = Random.Range(1, 4);
        MaxSpawSannin = Random.Range(3, 7);
    
    }
    
    IEnumerator SpawnerBoss()
    {
        yield return new WaitForSeconds(15f);
        
        // Only levels 1 to 3 restart the coroutine; at any other level, spawning stops for good.
        if(MenuGameBTN.CheckLickLevelUser == 1)
        {

            Vector3 Temp = transform.position;       

            Instantiate(Samurai_Boss, Temp, Quaternion.identity);
                
            
            StartCoroutine(SpawnerBoss());
        }
        else if(MenuGameBTN.CheckLickLevelUser == 2)
        {
            Vector3 Temp = transform.position;       

            // The bound is read again after each 0.3 second wait, using the latest draw. For
            // example, after 2 spawns i is 3, and a new draw of 2 ends the wave.
            for(int i=1; i <= MaxSpawJounin; i++)
            {
                yield return new WaitForSeconds(0.3f);
                Instantiate(Samurai_Boss, Temp, Quaternion.identity);

            
            }
            StartCoroutine(SpawnerBoss());
        }
        else if(MenuGameBTN.CheckLickLevelUser == 3)
        {
             Vector3 Temp = transform.position;       

            for(int i=1; i <= MaxSpawSannin; i++)
            {
                yield return new WaitForSeconds(0.3f);
                Instantiate(Samurai_Boss, Temp, Quaternion.identity);
            
            }

        StartCoroutine(SpawnerBoss());
        }


    }
}
