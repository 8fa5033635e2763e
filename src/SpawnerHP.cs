/*
 * Drops bursts of HPBonus pickups forever. A coroutine waits 10 seconds, picks a random height,
 * spawns a burst there, then starts itself again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnerHP : MonoBehaviour
{
    [SerializeField]
    private GameObject HPBonus;
    private BoxCollider2D box;
    private bool CheckStartHP;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(SpawnerHP1());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Awake runs before Start, so box is set before the coroutine reads its bounds.
    /// </summary>
    void Awake()
    {
        box = GetComponent<BoxCollider2D>();
    }

    IEnumerator SpawnerHP1()
    {

        yield return new WaitForSeconds(10f);
        // The range is centred on zero, not on the spawner: with a collider 4 high, temp.y falls
        // in -2..2.
        float minY = -box.bounds.size.y / 2;
        float maxY = box.bounds.size.y / 2;

        Vector3 temp = transform.position;

        temp.y = Random.Range(minY, maxY);

        int i = 0;

        // The integer Random.Range excludes 6 and is drawn again at each check, so a burst has 4
        // or 5 pickups.
        while(i < Random.Range(4, 6))
        {
            yield return new WaitForSeconds(0.3f);
            Instantiate(HPBonus, temp, Quaternion.identity);
            i++;

        }

        StartCoroutine(SpawnerHP1());
    }
}
