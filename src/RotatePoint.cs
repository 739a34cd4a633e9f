/*
 * Moves the object each frame around a circle of radius fRange in the XZ plane, centered at z 5,
 * at fSpeed degrees per second.
 */
using UnityEngine;

public class RotatePoint : MonoBehaviour
{
    private float fAngle = 0f;
    public float fRange = 3f;
    public float fSpeed = 1f;

    private void Update()
    {
        Vector3 position = Vector3.zero;
        fAngle += Time.deltaTime * fSpeed;

        position.x = fRange * Mathf.Sin(fAngle * Mathf.Deg2Rad);
        position.z = fRange * Mathf.Cos(fAngle * Mathf.Deg2Rad) + 5f;

        if (fAngle >= 360f)
            fAngle = fAngle - 360f;

        transform.position = position;
    }
}
