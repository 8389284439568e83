/*
 * Removes all Rigidbody constraints from any object tagged "Bomb1" that collides with this one.
 */
using UnityEngine;

public class bombFreeRigid : MonoBehaviour
{
    private void OnCollisionEnter(Collision collider)
    {
        if (collider.gameObject.tag == "Bomb1")
        {
            Debug.Log("done done");
            collider.gameObject.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;

        }
    }
}
