/*
 * Destroys this object five seconds after it wakes, or sooner in any frame where
 * SetUserWinOrLose.CheckDestroySkillKunai3 is true.
 */
using System. Collections;
using System. Collections. Generic;
using UnityEngine;

public class Kunai3Move : MonoBehaviour
{
    private float TimeDelete1 = 5f;
    void Awake()
    {
        // Started in Awake, so the five-second timer counts from when the object wakes.
        StartCoroutine(TimeDelete());
    }

    void Start()
    {
        
    }

    void Update()
    {
        if(SetUserWinOrLose.CheckDestroySkillKunai3 == true)
        {
            Destroy(gameObject);
        }
    }
    void FixedUpdate()
    {
        
    }
    IEnumerator TimeDelete()
    {
        yield return new WaitForSeconds(TimeDelete1);
        Destroy(gameObject);
    }
}
