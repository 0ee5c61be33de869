/*
 * Arrow keys move the object one unit per second along its local axes, and Q and E turn it about
 * Y.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            transform.Translate(Vector3.forward* Time.deltaTime);  
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            transform.Translate(Vector3.back * Time.deltaTime);
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            transform.Translate(Vector3.left * Time.deltaTime);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.Translate(Vector3.right * Time.deltaTime);
        }
        if (Input.GetKey(KeyCode.Q))
        {
            // Turns 5 degrees per frame, not scaled by deltaTime, so the turn speed follows the
            // frame rate.
            transform.Rotate(0,-5,0);
        }
        if (Input.GetKey(KeyCode.E))
        {
            transform.Rotate(0, 5, 0);
        }
    }
}
