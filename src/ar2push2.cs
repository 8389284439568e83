/*
 * Pushes a touching Bomb1 along dir on every physics step of contact, but only while arcade2's
 * static doorTouched and screentouched are both true.
 */
using UnityEngine;

public class ar2push2 : MonoBehaviour
{
    
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    
    
    void OnCollisionStay(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1" && arcade2.doorTouched && arcade2.screentouched)
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            // The bomb is left constrained to wayToBlock.
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }


}
