/*
 * Spawns a Rock at the spawner's position at random intervals of 10 to 15 seconds, for as long as
 * the object is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnerRock : MonoBehaviour
{
    [SerializeField]
    private GameObject Rock;
    private BoxCollider2D Box;
    void Start()
    {
        StartCoroutine(SpawnerRock1());
    }

    void Awake() 
    {
        Box = GetComponent<BoxCollider2D>();

    }
    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator SpawnerRock1()
    {
        yield return new WaitForSeconds(Random.Range(10f,15f));

        Vector3 Temp = transform.position;     

        Instantiate(Rock,Temp,Quaternion.identity);

        // Each run starts the next run before it ends, so a single chain of spawns keeps going.
        StartCoroutine(SpawnerRock1());


    }
}
