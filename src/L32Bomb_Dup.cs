/*
 * Pushes a bomb along direction with a small force each physics step while isMoving holds. The
 * force starts at 0.07 one second after start. Contact with tagged objects zeroes the force, and
 * contact with a lavatory stops movement. Unlike L32Bomb, it does not touch the shared countdown
 * and registers no static instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class L32Bomb_Dup : MonoBehaviour {

    public float force;
    public bool isMoving;
    public static bool hasExploded = false;
    public static bool hasHouseExploded;
    public Vector3 direction;
    public bool onGround = false;

    // Use this for initialization
    void Start () 
    {
        // Until this coroutine runs, force keeps its inspector value, so any push in the first
        // second uses that value.
        StartCoroutine ("wait", 1);
    }

    void FixedUpdate()
    {
        if (isMoving) {
         

            // Force is added every fixed step, so the bomb keeps accelerating for as long as force
            // stays above zero.
            GetComponent<Rigidbody> ().AddForce (direction * force);
        }
        else
        {
            // Once isMoving is false, force is held at zero and movement cannot resume from this
            // script.
            force = 0f;
        }

    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "lavatory")
        {
            // A lavatory collision stops movement, and every other listed tag only zeroes the
            // force.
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

        // Entering a lavatory trigger ends movement the same way a lavatory collision does.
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

    IEnumerator wait()
    {
        yield return new WaitForSeconds (1);
        onGround = true;
        // Contacts made during the first second are overridden here, because force is set to 0.07
        // regardless of them.
        force = 0.07f;
    }
}
