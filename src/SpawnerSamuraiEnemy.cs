/*
 * Spawns waves of samurai enemies every 3 seconds, sized by MenuGameBTN.CheckLickLevelUser. Update
 * draws new wave sizes and a new enemy type every frame. The SpawnerEnemy coroutine reads those
 * draws as it spawns, with a 0.3 second wait before each enemy, then starts itself again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnerSamuraiEnemy : MonoBehaviour
{
    [SerializeField]
    private GameObject Samurai_Enemy;
    [SerializeField]
    private GameObject Samurai2_Enemy;
    private BoxCollider2D Box;
    private int MaxSpawChuunin;
    private int MaxSpawJounin;
    private int MaxSpawSannin;
    
    private int SpawSamuraiTemp;

    void Start()
    {
        StartCoroutine(SpawnerEnemy());
    }
    void Awake() 
    {
        Box = GetComponent<BoxCollider2D>();
    }

    /// <summary>
    /// The integer ranges exclude their maximum: level 1 gets 1 to 3 enemies, and levels 2 and 3
    /// get 3 to 6 each.
    /// </summary>
    void Update()
    {
        MaxSpawChuunin = Random.Range(1, 4);
        MaxSpawJounin = Random.Range(3, 7);
        MaxSpawSannin = Random.Range(3, 7);

        // SpawSamuraiTemp is always 1 or 2, so each spawn picks one of the two prefabs.
        SpawSamuraiTemp = Random.Range(1, 3);
    }
    
    IEnumerator SpawnerEnemy()
    {
        yield return new WaitForSeconds(3f);
        
        // Levels outside 1 to 3 fall through without a restart, so spawning stops for good.
        if(MenuGameBTN.CheckLickLevelUser == 1)
        {

            Vector3 Temp = transform.position;       

            // Both the bound and the type are read after each wait, so one wave can mix both
            // prefabs. Its length follows the latest draw: for example, after 2 spawns, a new draw
            // of 2 ends the wave.
            for(int i=1; i <= MaxSpawChuunin; i++)
            {
                yield return new WaitForSeconds(0.3f);
                if(SpawSamuraiTemp ==1 )
                {
                    Instantiate(Samurai_Enemy, Temp, Quaternion.identity);
                }
                else if(SpawSamuraiTemp == 2)
                {
                    Instantiate(Samurai2_Enemy, Temp, Quaternion.identity);

                }
                
            }
        StartCoroutine(SpawnerEnemy());
        }
        else if(MenuGameBTN.CheckLickLevelUser == 2)
        {
            Vector3 Temp = transform.position;       

            for(int i=1; i <= MaxSpawJounin; i++)
            {
                yield return new WaitForSeconds(0.3f);
                if(SpawSamuraiTemp ==1 )
                {
                    Instantiate(Samurai_Enemy, Temp, Quaternion.identity);
                }
                // A separate if works here like else-if, because the value cannot change between
                // the two checks and is only ever 1 or 2.
                if(SpawSamuraiTemp == 2)
                {
                    Instantiate(Samurai2_Enemy, Temp, Quaternion.identity);

                }
            
            }
        StartCoroutine(SpawnerEnemy());
        }
        else if(MenuGameBTN.CheckLickLevelUser == 3)
        {
             Vector3 Temp = transform.position;       

            for(int i=1; i <= MaxSpawSannin; i++)
            {
                yield return new WaitForSeconds(0.3f);
                if(SpawSamuraiTemp ==1 )
                {
                    Instantiate(Samurai_Enemy, Temp, Quaternion.identity);
                }
                if(SpawSamuraiTemp == 2)
                {
                    Instantiate(Samurai2_Enemy, Temp, Quaternion.identity);

                }
            }

        StartCoroutine(SpawnerEnemy());
        }

    }

}
