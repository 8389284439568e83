/*
 * Drives the first bomb. After a one-second settle it counts down the shared
 * Level23Manager.countdown each physics step, and while isMoving is set it pushes itself along
 * direction. Touching the player or any listed prop stops the push, and the countdown halts once
 * both bombs are reported safe.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class L23Bomb1 : MonoBehaviour
{
    /// <summary>
    /// Awake overwrites this field, so it refers to whichever bomb awoke last.
    /// </summary>
    public static L23Bomb1 instance = null;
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
        // The countdown is loaded from the manager's delay here, but it only starts falling after
        // wait sets onGround.
        Level23Manager.countdown = Level23Manager.instance.delay ;
    }

    void FixedUpdate()
    {
        if (onGround == true)
        {
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so with a 0.02 s step a 3 s
            // delay lasts 150 steps.
            Level23Manager.countdown -= Time.deltaTime;
        }
        if (Level23Manager.instance.bombsSafeCount == 2)
        {
            // Clearing onGround freezes the countdown at its current value.
            onGround = false;
        }
        if (isMoving == true)
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
        }
        else
        {
            // Because force is zeroed here, setting isMoving true again gives no push until
            // something sets force once more.
            force = 0f;
        }

    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "wtf")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "BookRack")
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
    void OnTriggerEnter(Collider other)
    {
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
        force = 0.04f;
        

    }
}
