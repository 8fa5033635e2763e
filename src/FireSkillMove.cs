/*
 * Moves the object right at 7 units per second and destroys it 0.3 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FireSkillMove : MonoBehaviour
{
	Rigidbody2D Body;
	float Speed = 7.0f;

	// Use this for initialization
	void Start()
	{
	}

	private void Awake()
	{
		Body = GetComponent<Rigidbody2D>();

	}

	// Update is called once per frame
	void Update()
	{

	}

	private void FixedUpdate()
	{
		// Starts a new coroutine every physics step, and the earliest one destroys the object.
		StartCoroutine(WaitToThrow());
	}

	IEnumerator WaitToThrow()
	{
		yield return new WaitForSeconds(0.0f);

		Body.velocity = new Vector2(Speed, 0);

		yield return new WaitForSeconds(0.3f);
		
		Destroy(gameObject);
	}

}
