/*
 * Redirects the bomb in each physics step it stays touching this collider while
 * table_touch.doorTouched and table_touch.screentouched are both true: it gets another push of dir
 * times force, with constraints set to wayToBlock.
 */
using UnityEngine;

public class waydeciderBabyBed : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    public RigidbodyConstraints wayToBlock;
    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            if (table_touch.doorTouched && table_touch.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;

            }
        }
    }
}
