/*
 * While a Bomb1 object stays against this collider, and the dressing table reports both
 * doorTouched and screentouched, the bomb is pushed along dir by force on each physics step. Its
 * constraints are then set to wayToBlock.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class L5dtpush : MonoBehaviour {
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;

    void OnCollisionStay(Collision collider)
    {
       if(collider.gameObject.tag == "Bomb1" && L5cressingTable.doorTouched == true && L5cressingTable.screentouched == true)
        {
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            // The constraints end as wayToBlock, which limits how the pushed bomb may move or
            // rotate.
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }

}
