/*
 * Moves the bomb and ticks Lnew2_manager.countdown. Start seeds the countdown from the manager's
 * delay, so Lnew2_manager.instance must be set first. A one-second coroutine marks the bomb as on
 * the ground and sets force to 0.04. From then on the countdown falls each physics step until
 * bombsSafeCount is 1, and a pusher, Fan2 or "1" tag clears isMoving.
 */
using System.Collections;
using UnityEngine;

public class Lnew2_Bomb : MonoBehaviour
{
    public static Lnew2_Bomb instance = null;
    public float force;
    public bool isMoving;
    public Vector3 direction;
    public bool onGround;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        StartCoroutine("wait", 1);
        Lnew2_manager.countdown = Lnew2_manager.instance.delay;
    }

    void FixedUpdate()
    {
        if (onGround)
        {
            // Inside FixedUpdate, Time.deltaTime is the fixed step. At 0.02 s per step, a delay of
            // 20 runs out after 1000 on-ground steps.
            Lnew2_manager.countdown -= Time.deltaTime;
        }
        if (Lnew2_manager.instance.bombsSafeCount == 1)
        {
            onGround = false;
        }
        if (isMoving)
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
        }
        else
        {
            force = 0;
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        Stop(collision.gameObject.tag);
    }

    private void OnTriggerEnter(Collider other)
    {
        Stop(other.gameObject.tag);
    }

    // The pushers and this level's props stop the bomb.
    void Stop(string tag)
    {
        if (tag == "Pusher" || tag == "Fan2" || tag == "1")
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
