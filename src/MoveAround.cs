/*
 * Moves the object back and forth between target_one and target_two at speed units per second.
 */
using UnityEngine;

public class MoveAround : MonoBehaviour
{
    public Transform target_one;
    public Transform target_two;
    public Transform targetV;
    public float speed;
    bool target;
    bool target2;
    float distance;
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        // When target is false the object heads for target_one, and when it is true it heads for
        // target_two. target2 is never set true, so the last branch clears target and the loop
        // repeats.
        if (!target && !target2)
        {
            distance = Vector3.Distance(transform.position, target_one.position);
            // A target counts as reached within 1 unit. With speed 2 the object moves 2 units per
            // second until it is closer than 1 unit, then turns round.
            if (distance > 1)
            {
                var step = speed * Time.deltaTime; // calculate distance to move
                transform.position = Vector3.MoveTowards(transform.position, target_one.position, step);
            }
            else
            {
                target = true;
            }
        }
        else if (target && !target2)
        {
            distance = Vector3.Distance(transform.position, target_two.position);
            if (distance > 1)
            {
                var step = speed * Time.deltaTime; // calculate distance to move
                transform.position = Vector3.MoveTowards(transform.position, target_two.position, step);
            }
            else
            {
                target = false;
                target2 = false;
            }
        }
    }
}
