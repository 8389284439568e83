/*
 * In each physics step that the bomb stays in contact while lamp2.doorTouched and
 * lamp2.screentouched are both true, it gets another push of dir times force and its constraints
 * are set to wayToBlock.
 */
using UnityEngine;

public class waydeciderlamp2 : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    public RigidbodyConstraints wayToBlock;
    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            if (lamp2.doorTouched && lamp2.screentouched)
            {
                collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
                 collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;



            }
        }
    }
}
