/*
 * Moves the level 27 bomb and runs the level's countdown. One second after Start, the wait
 * coroutine marks the bomb as grounded and gives it a small force. From then on each physics step
 * takes the step time off Lvl27Manager.countdown and, while isMoving is set, pushes the Rigidbody
 * along direction by force. Touching furniture-tagged objects sets force to zero, and the lavatory
 * tag also clears isMoving.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lvl27Bomb : MonoBehaviour {
    public static Lvl27Bomb instance = null;
	public float force;
	public bool isMoving;
	public Vector3 direction;
	public bool onGround;
	private void Awake(){
		instance=this;
	}
	// Use this for initialization
	void Start () {
		StartCoroutine("wait",1);
		// The countdown starts at the manager's delay but only begins to drop once wait sets
		// onGround; for example, a delay of 20 reaches 0 about 21 s after Start.
		Lvl27Manager.countdown=Lvl27Manager.instance.delay;
	}
	

    void FixedUpdate()

    {
        if (onGround)
        {
            Lvl27Manager.countdown -= Time.deltaTime;
			
        }
        // Once one bomb counts as safe, onGround is cleared, so the countdown freezes at its
        // current value.
        if (Lvl27Manager.instance.bombsSafeCount == 1)
        {
            onGround = false;
        }



        if (isMoving)
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
        }
      else {
            // With isMoving false, force is also set to zero, and the bomb keeps only the velocity
            // the physics engine already gave it.
            force = 0f;
            }

    }
    void OnCollisionEnter(Collision collision)
	{

		if (collision.gameObject.tag == "lavatory")
		{
			isMoving=false;
		}

		if (collision.gameObject.tag == "sink")
		{
			force=0;
		}

		if (collision.gameObject.tag == "BookRack")
		{
			force=0;
		}

		if (collision.gameObject.tag == "Table")
		{
			force=0;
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
			force=0;
		}

		if (other.gameObject.tag == "b5")
		{
			force=0;
		}





		if(other.gameObject.tag=="lavatory"){
			force=0;
		}

		if(other.gameObject.tag=="Pusher"){
			force=0;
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
			isMoving=false;
		}

		if (other.gameObject.tag == "sink")
		{
			force=0;
		}

		if (other.gameObject.tag == "BookRack")
		{
			force=0;
		}

		if (other.gameObject.tag == "Table")
		{
			force=0;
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

        yield return new WaitForSeconds(1f);
		onGround = true;
        force = .04f;
	

    }
}
