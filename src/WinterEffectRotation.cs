/*
 * Toggles the sprite's horizontal flip every 0.1 seconds while the object is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WinterEffectRotation : MonoBehaviour
{
	SpriteRenderer TempRe;

	// Use this for initialization
	void Start()
	{
		StartCoroutine(Winter_Rotation());
	}

	private void Awake()
	{
		TempRe = GetComponent<SpriteRenderer>();
	}

	// Update is called once per frame
	void Update()
	{

	}


	IEnumerator Winter_Rotation()
	{
		yield return new WaitForSeconds(0.1f);

		if (TempRe.flipX == true)
		{
			TempRe.flipX = false;
		}
		else
		{
			TempRe.flipX = true;
		}
		// Each run starts the next one before it ends, so a single chain of flips repeats.
		StartCoroutine(Winter_Rotation());
	}
}
