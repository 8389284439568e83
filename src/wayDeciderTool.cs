/*
 * While a Bomb1-tagged body stays in contact, clears bomb1.instance.isMoving and adds dir times
 * force on every physics step, so the push builds up for as long as contact lasts; the body's
 * constraints end as wayToBlock.
 */
using UnityEngine;

public class wayDeciderTool : MonoBehaviour
{
    public float force;
    public Vector3 dir;
    public RigidbodyConstraints wayToBlock;
    private void OnCollisionStay(Collision collider)
    {    
        
        if (collider.gameObject.tag == "Bomb1")
        {
            bomb1.instance.isMoving = false;
            collider.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;

        }
    }
}
