/*
 * Gives each object tagged Bomb1 that enters this trigger one push of dir scaled by cforce. The
 * bomb needs a Rigidbody for the call to work.
 */
using UnityEngine;

public class carpetP : MonoBehaviour {

    public bool doorTouched;
    private bool carpetPush;
    public Vector3 dir;
    public float cforce;
    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Bomb1")
        {

            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * cforce);
        }
    }
}
