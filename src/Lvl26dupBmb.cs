/*
 * Pushes a rigidbody along direction with a small constant force and stops pushing when it meets
 * scenery. One second after start, the wait coroutine sets onGround and a force of 0.07. While
 * isMoving is true, FixedUpdate adds direction times force on every physics step. Hitting or
 * entering most of the listed tags zeroes force, while lavatory clears isMoving instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lvl26dupBmb : MonoBehaviour
{
    public float force;
    public bool isMoving;
    public static bool hasExploded = false;
    public static bool hasHouseExploded;
    public Vector3 direction;
    public bool onGround;
    // Start is called before the first frame update
    private void Start()
    {
       
        StartCoroutine("wait", 1);
    }

    // Update is called once per frame
    private void FixedUpdate()
    {
        if(case_touch.caseTouched == false && caseCheck.Casebombsucess == true)
        {
        }
        
        // While isMoving is false, force is pinned to 0 on each step, so the 0.07 set by wait is
        // overwritten on the next step.
        if (isMoving == true)
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
        }
        else
        {
            force = 0;
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // Only lavatory clears isMoving. The other tags leave it set and just zero force, so
        // AddForce keeps running with a force of zero.
        if (collision.gameObject.tag == "lavatory")
        {
            isMoving = false;
        }

        if (collision.gameObject.tag == "sink")
        {
            force = 0;
        }

        if (collision.gameObject.tag == "BookRack")
        {
            force = 0;
        }

        if (collision.gameObject.tag == "Table")
        {
            force = 0;
        }

        if (collision.gameObject.tag == "lamp")
        {
            force = 0;
        }

        if (collision.gameObject.tag == "bucket")
        {
            force = 0;
        }

        if (collision.gameObject.tag == "rack")
        {
            force = 0;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "b6")
        {
            force = 0;
        }

        if (other.gameObject.tag == "b5")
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

        if (other.gameObject.tag == "lavatory")
        {
            isMoving = false;
        }

        if (other.gameObject.tag == "sink")
        {
            force = 0;
        }

        if (other.gameObject.tag == "BookRack")
        {
            force = 0;
        }

        if (other.gameObject.tag == "Table")
        {
            force = 0;
        }

        if (other.gameObject.tag == "lamp")
        {
            force = 0;
        }

        if (other.gameObject.tag == "bucket")
        {
            force = 0;
        }

        if (other.gameObject.tag == "rack")
        {
            force = 0;
        }
    }

    private IEnumerator wait()
    {
        // A force zeroed by a contact during the first second is replaced by 0.07 here.
        yield return new WaitForSeconds(1);
        onGround = true;
        force = 0.07f;
    }
}
