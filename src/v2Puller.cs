/*
 * Pushes a bomb in this trigger along dir on every physics step and freezes only its Z position.
 */
using UnityEngine;

public class v2Puller : MonoBehaviour
{
    public float force;
    public Vector3 dir;

    void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.tag == "Bomb1")
        {
            Debug.Log("bomb came kid");
            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            // This overwrites the None above, so Z is left as the only frozen axis.
            collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
        }
    }
}
