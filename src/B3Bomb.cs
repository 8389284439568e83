/*
 * Moves and times the bonus bomb. Start resets Bonus3Manager.countdown to the manager's delay, so
 * every spawned bomb restarts the clock. One second later, wait marks the bomb as landed and sets
 * its push force. From then on, FixedUpdate counts the shared countdown down and, while isMoving
 * is true, pushes the Rigidbody along direction on every physics step. Touching any listed
 * obstacle, by collision or by trigger, clears isMoving and stops the push.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class B3Bomb : MonoBehaviour
{

   
    public float force;
    public bool isMoving;
    public Vector3 direction;
    public bool onGround;

    void Awake()
    {
      
    }
    void Start ()
    {
        StartCoroutine("wait", 1);
        Bonus3Manager.countdown = Bonus3Manager.instance.delay;
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the countdown drops in
        // game seconds. Example: 50 steps of 0.02 take one second off.
        if(onGround == true )
        {
            Bonus3Manager.countdown -= Time.deltaTime;

        }
        // Once the bomb counts as safe, the clock stops for good, because only wait sets onGround
        // back to true.
        if (Bonus3Success.instance.bomb1sucess == true)
        {
            onGround = false;
        }

        if (isMoving)
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
        }
        else
        {
            // Force is zeroed whenever the bomb is not moving, so a stopped bomb has no push
            // unless force is assigned again; wait sets it to 0.07 one second after spawn.
            force = 0;
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player" )
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "Chair" )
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

        if (collision.gameObject.tag == "dressing")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "Fridge")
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
        if (other.gameObject.tag == "light")
        {
            isMoving = false;
        }
        if (other.gameObject.tag == "Fan3")
        {
            isMoving = false;
        }
        if (other.gameObject.tag == "Fridge")
        {
            isMoving = false;
        }
    }

    IEnumerator wait()
    {


        yield return new WaitForSeconds(1f);
        onGround = true;
        force = 0.07f;
        
    }
}
