/*
 * A Bomb1-tagged object entering this trigger while fan13.forcep is true gets one push along dir
 * times force, and its rigidbody constraints are set to wayToBlock.
 */
using UnityEngine;

public class wd_fan2 : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1" & fan13.forcep == true)
        {
            other.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            other.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            other.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
        }
    }

}
