/*
 * Drives the level's bomb. After a short settling delay it drains the shared L5Manager countdown
 * on each physics step, and while isMoving is set by other code it pushes itself along direction.
 * Touching any of several tagged props, by collision or by trigger, clears isMoving and ends the
 * push. Start copies the manager's delay into the countdown, so L5Manager.instance must already
 * exist when this Start runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

//BOMB CONTROLLER FOR LEVEL5

public class L5Bomb : MonoBehaviour
{
    public static L5Bomb instance = null;

    public float force;
    public bool isMoving;
    public Vector3 direction;

    public bool onGround;

    private void Awake()
    {
        // The last bomb to awake is the one that other scripts reach through instance.
        instance = this;
    }

    void Start()
    {
        // After 0.8 seconds wait marks the bomb as grounded and sets force, so the countdown and
        // the push both start only then.
        StartCoroutine("wait",1);
        L5Manager.countdown = L5Manager.instance.delay;
    }

    void FixedUpdate ()
    {

        if(onGround == true)
        {
            // Inside FixedUpdate deltaTime is the fixed step. With a 0.02 s step, fifty steps take
            // one second off the countdown.
            L5Manager.countdown -= Time.deltaTime;
        }
        
		if(isMoving == true)
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
        }else
        {
            // Once the bomb stops, force is zeroed. If isMoving is set again later, the push has
            // no strength until something else sets force.
            force = 0;
        }

	}

    /// <summary>
    /// Only isMoving is cleared here. Any velocity the bomb already has is left to the physics
    /// engine.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        
        // stops the bomb once it impacts with any of the attached objects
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

        if (collision.gameObject.tag == "Carpet")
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


    /// <summary>
    /// Trigger colliders stop the push the same way, using a partly different set of tags.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // stops the bomb once it impacts with any of the attached objects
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

        if (other.gameObject.tag == "BookRack2")
        {
            isMoving = false;
        }

    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.8f);
        onGround = true;
        // 0.04 is the push strength. It is multiplied into direction on each physics step.
        force = 0.04f;
    }


}
