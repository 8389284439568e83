/*
 * Drives the second bomb in the same way as the first, but without a countdown. After one second,
 * wait gives it a force of 0.07, and FixedUpdate pushes it along direction while isMoving holds.
 * The player clears isMoving, while the other listed props only zero force, which leaves isMoving
 * true but the push at nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class L23Bomb2 : MonoBehaviour
{
    public static L23Bomb2 instance = null;
    public float force;
    public bool isMoving;
    public Vector3 direction;
    public bool onGround;


    void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("wait", 1);
    }

    void FixedUpdate()
    {
        if (isMoving == true)
        {
            // With direction (1,0,0) and force 0.07, each physics step adds a force of 0.07 along
            // x.
            GetComponent<Rigidbody>().AddForce(direction * force);
        }
        else
        {
            force = 0f;
        }

    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "Chair")
        {
            force = 0;
        }
        if (collision.gameObject.tag == "BookRack")
        {
            force = 0;
        }
        if (collision.gameObject.tag == "Carpet")
        {
            force = 0;
        }

        if (collision.gameObject.tag == "lamp")
        {
            force = 0;
        }

        if (collision.gameObject.tag == "cprd")
        {
            force = 0;
        }

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Case")
        {
            force = 0;
        }
        if (other.gameObject.tag == "Carpet")
        {
            force = 0;
        }
        if (other.gameObject.tag == "Pusher")
        {
            force = 0;
        }
        if (other.gameObject.tag == "lamp")
        {
            force = 0;
        }
        if (other.gameObject.tag == "Fan")
        {
            force = 0;
        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1f);
        // This class sets onGround here but never reads it.
        onGround = true;
        force = 0.07f;


    }
}
