/*
 * Spins the ball about the world x axis in proportion to its z travel while it is above the
 * ground.
 */
using UnityEngine;

public class RollABall : MonoBehaviour
{
    float circ;
    Vector3 prevPosition;
    
    // Use this for initialization
    void Start()
    {


        circ = 2 * Mathf.PI * collider.bounds.extents.x;
        prevPosition = transform.position;

    }


    float rollFactor = 0.1f;
    float THE_GROUND = -0.5f;
    void LateUpdate()
    {
        if (transform.position.y > THE_GROUND)
        {
            Vector3 movment = transform.position - prevPosition;
            movment = new Vector3(movment.z, 0f, 0f);
            // The angle is z travel over circumference times 360 times rollFactor: with a
            // circumference of 0.69 and a z travel of 0.69, the ball turns 36 degrees.
            transform.Rotate((movment) / circ * 360 * rollFactor, Space.World);
        }
        prevPosition = transform.position;
    }
}
