/*
 * Pushes whatever enters this trigger along dir. The slopeON strength applies only to a Bomb1
 * object while slope_touch.sloped is true; slopeOff applies otherwise.
 */
using UnityEngine;

public class slopePush : MonoBehaviour
{
    public bool doorTouched;
    bool carpetPush;

    public Vector3 dir;

    [Header("For Slopes")]
    public float slopeON;
    public float slopeOff;

    void OnTriggerEnter(Collider collision)

    {
        if (collision.gameObject.tag =="Bomb1" && slope_touch.sloped == true)
        {
            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * slopeON);
        }
        else
        {
            // This branch runs for any other collider too, so every object that enters is expected
            // to carry a Rigidbody.
            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * slopeOff);
        }
    }
}
