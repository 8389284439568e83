/*
 * Drives a bomb along a fixed direction with a small force. It also runs the level's shared
 * countdown while the bomb is grounded. One second after start, the bomb is marked grounded and
 * its force is set to 0.04. From then on, each physics step adds direction times force while
 * isMoving holds. Contact with certain tagged colliders or triggers zeroes the force or stops
 * movement, and the countdown stops once the manager reports two safe bombs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class L32Bomb : MonoBehaviour {

    public float force;
    public bool isMoving;
    public Vector3 direction;
    public bool onGround = false;

    public static L32Bomb instance = null;

    void Awake()
    {
        // The static instance points at whichever L32Bomb ran Awake most recently.
        instance = this;
    }

    // Use this for initialization
    void Start () 
    {
        StartCoroutine ("wait", 1);
        // The shared countdown is reset to the manager's delay each time a bomb starts.
        LVL32_Managere.countdown = LVL32_Managere.instance.delay;
    }

    void FixedUpdate()
    {
        if (onGround) {
            // In FixedUpdate, Time.deltaTime is the fixed step. Example: with a 0.02-second step,
            // 50 steps take 1 second off the countdown.
            LVL32_Managere.countdown -= Time.deltaTime;

        }

        // Once two bombs are safe, onGround is cleared, so the countdown stops falling on the next
        // step.
        if (LVL32_Managere.instance.bombsSafeCount == 2) {
            onGround = false;
        }

        if (isMoving) {
         

            GetComponent<Rigidbody> ().AddForce (direction * force);
        }
        else
        {
            // With isMoving false, force stays at zero. A later contact cannot restart the push,
            // because nothing in this class sets force back above zero after the start coroutine.
            force = 0f;
        }

    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "b6")
        {
            // Touching b6 stops the push entirely, while the other tags below only zero the force.
            // The rigidbody keeps whatever velocity it already had.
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

	void OnTriggerEnter (Collider other)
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

        // A lavatory trigger both zeroes the force above and stops movement here.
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

    /// <summary>
    /// Contacts in the first second zero the force, but this coroutine then sets it to 0.04 anyway,
    /// so early contacts do not keep the bomb still.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds (1);
        onGround = true;
        force = 0.04f;
    }
}
