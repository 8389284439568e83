/*
 * Controls a bomb that slides and runs the level timer. Start sets Lnew8_Manager.countdown from
 * the manager's delay and starts wait, which after 1 s sets onGround and a push force of 0.04.
 * Each FixedUpdate step then lowers the countdown while onGround, pushes along direction while
 * isMoving, and stops counting once bombsSafeCount reaches 1. Contacts with listed tags zero the
 * force; a "b6" collision or a "lavatory" trigger clears isMoving instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lnew8_Bomb : MonoBehaviour
{
    public float force;
    public bool isMoving;
    public Vector3 direction;
    public bool onGround;
    public static Lnew8_Bomb instance = null;

    private void Awake()
    {
        // The last bomb to wake becomes the shared instance.
        instance = this;
    }
    void Start()
    {
        StartCoroutine("wait", 1);
		Lnew8_Manager.countdown = Lnew8_Manager.instance.delay;
    }

    void FixedUpdate()
    {
		if (onGround)
		{
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the countdown drops by
			// real simulated time.
			Lnew8_Manager.countdown -= Time.deltaTime;
		}
		if(Lnew8_Manager.instance.bombsSafeCount == 1)
		{
			onGround = false;
		}

		if (isMoving)
		{
			GetComponent<Rigidbody>().AddForce(direction * force);
		}
		else
		{
			// Once isMoving is false the force is zeroed every step, so a later wait can't restart
			// the push unless isMoving is set again.
			force = 0f;
		}
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "b6")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "sink")
        {
            force = 0f;
        }
		if (collision.gameObject.tag == "BookRack")
		{
			force = 0f;
		}
		if (collision.gameObject.tag == "Table")
		{
			force = 0f;
		}
		if (collision.gameObject.tag == "lamp")
		{
			force = 0f;
		}
		if (collision.gameObject.tag == "bucket")
		{
			force = 0f;
		}
		if (collision.gameObject.tag == "rack")
		{
			force = 0f;
		}

	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "b6")
        {
            force = 0f;
        }
		if (other.gameObject.tag == "b5")
		{
			force = 0f;
		}
		if (other.gameObject.tag == "lavatory")
		{
			force = 0f;
		}
		if (other.gameObject.tag == "Pusher")
		{
			force = 0f;
		}
		if (other.gameObject.tag == "lamp")
		{
			force = 0f;
		}
		if (other.gameObject.tag == "Fan")
		{
			force = 0f;
		}		
		if (other.gameObject.tag == "lavatory")
		{
			isMoving = false;
		}
		if (other.gameObject.tag == "sink")
		{
			force = 0f;
		}
		if (other.gameObject.tag == "BookRack")
		{
			force = 0f;
		}
		if (other.gameObject.tag == "Table")
		{
			force = 0f;
		}
		if (other.gameObject.tag == "lamp")
		{
			force = 0f;
		}
		if (other.gameObject.tag == "bucket")
		{
			force = 0f;
		}
		if (other.gameObject.tag == "rack")
		{
			force = 0f;
		}
	}
	IEnumerator wait(){
    
		yield return new WaitForSeconds(1f);
        onGround = true;
        // Runs 1 s after Start; it sets the force even if a contact zeroed it earlier, as long as
        // isMoving still allows pushing.
        force = 0.04f;
    }
}
