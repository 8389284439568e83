/*
 * Moves the level-six bomb. A second after Start it counts as on the ground, which starts draining
 * L6Manager.countdown and gives it a small push force that is applied on every physics step while
 * isMoving is set. Hitting or entering any of the listed tagged objects stops that motion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class L6Bomb : MonoBehaviour
{
    public float force;
    public bool isMoving;

    public Vector3 direction;

    public bool onGround;


    public static L6Bomb instance = null;


    void Awake () {
        instance = this;

    }

    void Start()
    {

        StartCoroutine("wait", 1);
        // The countdown is reset to L6Manager's delay, so L6Manager.instance must already be set
        // when this runs.
        L6Manager.countdown = L6Manager.instance.delay;
    }

    void FixedUpdate()
    {

        if (onGround)
        {


            // Inside FixedUpdate, Time.deltaTime is the fixed step, so countdown falls by one per
            // second of scaled time.
            L6Manager.countdown -= Time.deltaTime;

        }


        if (isMoving)
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
        }

        else
        {
            // Once the bomb has stopped, force is zeroed on every step; if this happens before
            // wait runs, wait sets it back to 0.04.
            force = 0;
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
            isMoving = false;
        }
        if (collision.gameObject.tag == "b6")
        {
            isMoving = false;
        }

        if (collision.gameObject.tag == "LockerDoor1")
        {
            isMoving = false;
        }

        if (collision.gameObject.tag == "lamp")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "cprd")
        {
            isMoving = false;
        }



    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "b6")
        {

            isMoving = false;
        }
        if (other.gameObject.tag == "Case")
        {

            isMoving = false;
        }
        if (other.gameObject.tag == "Carpet")
        {

            isMoving = false;
        }
        if (other.gameObject.tag == "Pusher")
        {
            isMoving = false;
        }
        

 		if (other.gameObject.tag == "lamp")
        {
            isMoving = false;
        }
        if (other.gameObject.tag == "Fan")
        {
            isMoving = false;
        }
        

    }
    IEnumerator wait()
    {

        yield return new WaitForSeconds(1f);
        onGround = true;
        // With force 0.04 and direction (1,0,0), each physics step adds a force of 0.04 along x.
        force = 0.04f;

    }

}
