// Replacement for the Standard Assets camera script SmoothFollow: each LateUpdate it puts its
// camera distance behind and height above the target.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10;
    public float height = 5;

    public void LateUpdate()
    {
        if (!target) return;
        transform.position = target.position - target.forward * distance + Vector3.up * height;
    }
}
