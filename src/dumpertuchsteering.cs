using System;
using UnityEngine;

/// <summary>
/// Steers the dumper with a finger on the left half of the screen: the centre of that half is
/// straight ahead and its edges are full lock. With no finger there, the wheels straighten.
/// </summary>
[Serializable]
public class dumpertuchsteering : MonoBehaviour
{
    public virtual void Update()
    {
        dumperscript.xAxis = 0;
        float quarter = Screen.width / 4f;
        foreach (Touch touch in Input.touches)
        {
            if (touch.position.x < Screen.width / 2f)
            {
                dumperscript.xAxis = Mathf.Clamp((touch.position.x - quarter) / quarter, -1, 1);
            }
        }
    }
}
