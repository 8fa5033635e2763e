/*
 * Each physics step, sets this pickup's velocity to the negative of ScrollingRoad.Speed on x, so
 * it halts whenever the road speed is 0. The pickup is destroyed when it touches a trigger tagged
 * DestroyEnemy or BoyShinobi.
 */
using System. Collections;
using System. Collections. Generic;
using UnityEngine;

public class HPBonusMove : MonoBehaviour
{
    private Rigidbody2D Body;
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    void Awake()
    {
        Body = GetComponent<Rigidbody2D>();
    }
    void FixedUpdate()
    {
        BodyMove();
    }
    void BodyMove()
    {
        Body.velocity = new Vector2(-(ScrollingRoad.Speed), 0);
    }
    private void OnTriggerEnter2D(Collider2D Target) {
        if(Target.tag == "DestroyEnemy"){
            Destroy(gameObject);
        }
        else if(Target.tag == "BoyShinobi"){
            Destroy(gameObject);
        }
    }
}
