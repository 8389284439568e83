/*
 * Drives one bomb. After a one-second wait it starts draining the shared Lvl26Manager countdown,
 * and while isMoving holds it is pushed along direction on every physics step. Hitting or entering
 * the listed props zeroes the push force, and a lavatory stops the push altogether. The static
 * instance points to the last bomb that woke.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lvl26Bomb : MonoBehaviour
{
    public static lvl26Bomb instance = null;
    public float force;
    public bool isMoving;
    public Vector3 direction;
    public bool onGround = false;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        StartCoroutine("wait", 1);
        // Every bomb resets the shared countdown to the manager's delay when it starts.
        Lvl26Manager.countdown = Lvl26Manager.instance.delay;
    }

    void FixedUpdate()
    {

        if (onGround)
        {
            // Each grounded bomb subtracts its own step, so with three bombs on the ground the
            // countdown drains three times as fast.
            Lvl26Manager.countdown -= Time.deltaTime;
        }
       

        // Once exactly two bombs are safe, this bomb stops draining the countdown; only the
        // start-up wait ever sets onGround.
        if (Lvl26Manager.instance.bombsSafeCount == 2)
        {
            onGround = false;
        }

        if (isMoving == true)
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
        }

        else
        {
            // A stopped bomb has its force zeroed, so setting isMoving again would not push it.
            force = 0;
        }

    }

    void OnCollisionEnter(Collision collision)
    {

      
       
   
        // A lavatory clears isMoving, while the other props only zero force and leave isMoving
        // set.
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

   
      void OnTriggerEnter(Collider other)
       {
        if (other.gameObject.tag == "b6")
        {
            force = 0;
        }
        if (other.gameObject.tag == "b5")
        {
            force = 0;
        }
        if (other.gameObject.tag == "lavatory")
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

    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        // Overrides any force zeroed during the first second, so a bomb that touched a prop early
        // starts moving again at 0.04.
        onGround = true;
        force = 0.04f;
    }
     
} 					
