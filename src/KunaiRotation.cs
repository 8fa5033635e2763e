/*
 * Rotates the object by rotationSpeedZ degrees about negative Z each frame, so its spin rate
 * depends on the frame rate.
 */
using UnityEngine;

public class KunaiRotation : MonoBehaviour
{
    public float rotationSpeedZ;
    void Start()
    {
        
    }

    void Update()
    {
        Vector3 Temp = new Vector3(0,0, -rotationSpeedZ);
        transform.Rotate(Temp);
    }
}
