using UnityEngine;

public class RockRotation : MonoBehaviour {


	public float rotationSpeedZ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Rotates by rotationSpeedZ degrees per frame, so the turn rate depends on frame rate.
		Vector3 vecRotZ = new Vector3 (0, 0, rotationSpeedZ);
		transform.Rotate (vecRotZ);

	}
}
