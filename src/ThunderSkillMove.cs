using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThunderSkillMove : MonoBehaviour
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

	/// <summary>
	/// Restarted every physics step; each copy reapplies rightward velocity one frame later.
	/// </summary>
	private void FixedUpdate()
	{

		StartCoroutine(WaitToThrow());


	}

	/// <summary>
	/// No destroy here, so the object keeps moving until something else removes it.
	/// </summary>
	IEnumerator WaitToThrow()
	{
		yield return new WaitForSeconds(0.0f);

		Body.velocity = new Vector2(Speed, 0);


	}
}
