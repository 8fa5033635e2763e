/*
 * Once GamePlayController.CheckShinobi_KunaiMoveForKunai1 is true, sets this kunai's x velocity to
 * Speed_Kunai1 and keeps y at zero.
 */
using System. Collections;
using System. Collections. Generic;
using UnityEngine;

public class KunnaiMove : MonoBehaviour
{
    [SerializeField] private float Speed_Kunai1;
    private Rigidbody2D Kunai1Body;
    void Awake()
    {
        Kunai1Body = GetComponent<Rigidbody2D>();
    }
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    
    void FixedUpdate()
    {
        if(GamePlayController.CheckShinobi_KunaiMoveForKunai1 == true)
        {
            // While the flag stays true, this starts a new coroutine on every physics step.
            StartCoroutine(WaitToThrow_Kunai1());
        }
    }
    IEnumerator WaitToThrow_Kunai1()
    {
        // Even a zero-second wait suspends the coroutine, so the velocity is assigned only after
        // it resumes, not in the same call.
        yield return new WaitForSeconds(0f);
        Kunai1Body.velocity = new Vector2(Speed_Kunai1, 0);
    }
}
