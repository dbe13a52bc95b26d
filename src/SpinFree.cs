/*
 * Spins this object, or its parent when spinParent is set, about its up axis by speed times
 * direction degrees per second while spin is true, turning the other way when clockwise is false;
 * any direction below 1 eases back up toward 1.
 */
using UnityEngine;

public class SpinFree : MonoBehaviour
{
    public float speed= 10;
    public bool clockwise = true;
    public bool spin;
    public bool spinParent;

    public float direction = 1;
    float directionChangeSpeed = 2;
    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {
        if (direction < 1)
        {
            // With directionChangeSpeed 2, direction rises by deltaTime each frame, so from -1 it
            // takes about 2 seconds to reach 1.
            direction = direction + Time.deltaTime / (directionChangeSpeed / 2);
        }
        if (spin)
        {
            if (clockwise)
            {
                // spinParent needs this object to have a parent transform.
                if (spinParent)
                    transform.parent.transform.Rotate(Vector3.up, speed * direction * Time.deltaTime);
                else
                    transform.Rotate(Vector3.up, speed * direction * Time.deltaTime);
            }
            else
            {
                if (spinParent)
                    transform.parent.transform.Rotate(-Vector3.up, speed * direction * Time.deltaTime);
                else
                    transform.Rotate(-Vector3.up, speed * direction * Time.deltaTime);
            }
        }
    } // end of Update()
}
