/*
 * On start, spawns the wind effect prefab once, 3 units to the right of this object's position,
 * with no rotation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WindSkill : MonoBehaviour
{
	public GameObject Shinobi_Effect_WindSkill;
	PolygonCollider2D PO;

	// Use this for initialization
	void Start()
	{
		StartCoroutine(_LoadEffectAttacked_Wind());
	}

	private void Awake()
	{
		PO = GetComponent<PolygonCollider2D>();
	}

	// Update is called once per frame
	void Update()
	{

	}

	IEnumerator _LoadEffectAttacked_Wind()
	{
		yield return new WaitForSeconds(0);

		Vector3 Temp1 = PO.transform.position;
		// Only x is shifted, so a position of (0, 5, 0) spawns the effect at (3, 5, 0).
		Temp1.x += 3.0f;

		Instantiate(Shinobi_Effect_WindSkill, Temp1, Quaternion.identity);

	}
}
