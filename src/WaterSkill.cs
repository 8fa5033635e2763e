/*
 * On start, spawns the water effect prefab once, 4.8 units to the right of this object's position,
 * with no rotation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WaterSkill : MonoBehaviour
{
	public GameObject Shinobi_Effect_WaterSkill;
	PolygonCollider2D PO;

	// Use this for initialization
	void Start()
	{
		StartCoroutine(_LoadEffectAttacked_Water());
	}

	private void Awake()
	{
		PO = GetComponent<PolygonCollider2D>();
	}

	// Update is called once per frame
	void Update()
	{

	}

	IEnumerator _LoadEffectAttacked_Water()
	{
		yield return new WaitForSeconds(0);

		Vector3 Temp1 = PO.transform.position;
		// This offset is larger than the one the other skills use, so x = 1.0 gives a spawn x of
		// 5.8.
		Temp1.x += 4.8f;

		Instantiate(Shinobi_Effect_WaterSkill, Temp1, Quaternion.identity);

	}
}
