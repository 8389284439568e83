/*
 * Moves the bomb and runs Level4Manager.countdown from the manager's delay, set in Start, so
 * Level4Manager.instance must already exist. The countdown starts 0.8 s after Start, when onGround
 * and force 0.04 are set, and nothing in this class stops it again. Touching a pusher, Sofa or
 * stove clears isMoving.
 */
using System.Collections;
using UnityEngine;

public class Lvl4Bomb : MonoBehaviour
{
    public static Lvl4Bomb instance = null;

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
        Level4Manager.countdown = Level4Manager.instance.delay;
    }

    void FixedUpdate()
    {
        if (onGround == true)
        {
            Level4Manager.countdown -= Time.deltaTime;
        }

        if (isMoving == true)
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

    // The pushers and this level's props, the sofa and the stove, stop the bomb.
    void Stop(string tag)
    {
        if (tag == "Pusher" || tag == "Sofa" || tag == "stove")
        {
            isMoving = false;
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.8f);
        onGround = true;
        force = 0.04f;
    }
}
