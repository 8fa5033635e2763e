using UnityEngine;

/// <summary>
/// Moves right at a fresh random speed each frame and is destroyed on touching either samurai tag.
/// </summary>
public class SkillOfKunai3Move : MonoBehaviour
{
	float Speed;
	Rigidbody2D KunaiBody;
	// Use this for initialization
	void Start()
	{

	}

	private void Awake()
	{
		KunaiBody = GetComponent<Rigidbody2D>();
		Speed = Random.Range(5f, 15f);
	}

	// Update is called once per frame
	void Update()
	{
		// Overrides the 5 to 15 range from Awake, so the speed actually used is always 10 to 15.
		Speed = Random.Range(10f, 15f);

		KunaiBody.velocity = new Vector2(Speed, 0);

	}

	void OnTriggerEnter2D(Collider2D Target)
	{
		// Only these two tags destroy the kunai; all other triggers are passed through.
		if (Target.tag == "Samurai1" || Target.tag == "Samurai2")
		{
			Destroy(gameObject);
		}
	}
}
