/*
 * Destroys the object this script is on as soon as its 2D trigger touches a collider tagged
 * "DestroyKunai"; colliders with any other tag are ignored.
 */
using System. Collections;
using System. Collections. Generic;
using UnityEngine;

public class DestroyKunai : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D target)
    {
        if(target.tag == "DestroyKunai")
        {
           Destroy(gameObject);
        }
    }
}
