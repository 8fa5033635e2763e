/*
 * Once GamePlayController.CheckShinobi_KunaiMoveForKunai2 is true, sets this kunai's x velocity to
 * Speed_Kunai2 after a delay of TimeThrowKunai2 seconds (3 by default).
 */
using System. Collections;
using System. Collections. Generic;
using UnityEngine;

public class Kunai2Move : MonoBehaviour
{
    [SerializeField] private float Speed_Kunai2;
    private Rigidbody2D Kunai2Body;
    public static float TimeThrowKunai2 = 3f;
    void Awake() 
     {
        Kunai2Body = GetComponent<Rigidbody2D>();
     }
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    void FixedUpdate()
    {
        // While the flag stays true, a new coroutine starts every physics step, and each one
        // assigns the same velocity when its own delay ends.
        if (GamePlayController.CheckShinobi_KunaiMoveForKunai2 == true)
        {
            StartCoroutine(WaitToThrow_Kunai2());
        }
    }

    IEnumerator WaitToThrow_Kunai2()
    {
        yield return new WaitForSeconds(TimeThrowKunai2);
        Kunai2Body.velocity = new Vector2(Speed_Kunai2, 0);
    }

}
