/*
 * Drives a bomb through physics. A one-second wait marks it on the ground and gives it a small
 * force. While isMoving is set, each physics step pushes its Rigidbody along direction. While on
 * the ground it drains ThreeBM1's shared countdown, which Start first resets to the manager's
 * delay. Hits and triggers with the listed tags zero the force, and Player contact stops the push.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ThreeBomb1 : MonoBehaviour
{
    public static ThreeBomb1 instance = null;

    public float force = 0.0f;
    public bool isMoving = false;
     public Vector3 direction;
    public bool onGround = false;


    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        StartCoroutine("wait", 1);
        ThreeBM1.countdown = ThreeBM1.instance.delay;
    }

    void FixedUpdate()
    {
        if (onGround == true)
        {
            // Time.deltaTime inside FixedUpdate is the fixed step, so the countdown falls by one
            // per second of game time; for example, 50 steps of 0.02 remove 1.
            ThreeBM1.countdown -= Time.deltaTime;
        }
        // Once the manager counts three safe bombs, onGround is cleared and the countdown stops
        // draining.
        if (ThreeBM1.instance.bombsSafeCount == 3)
        {
            onGround = false;
        }

        if (isMoving)
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
        }
        else
        {
            // When isMoving is false the force is cleared on every step, so the 0.04 set by wait()
            // survives only if isMoving is already true.
            force = 0;
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // Player contact clears isMoving; every other listed tag only zeroes the force and leaves
        // isMoving as it is.
        if (collision.gameObject.tag == "Player")
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "Chair")
        {
            force = 0f;
        }
        if (collision.gameObject.tag == "BookRack")
        {
            force = 0;
        }
        if (collision.gameObject.tag == "Carpet")
        {
            force = 0;
        }
        if (collision.gameObject.tag == "lamp")
        {
            force = 0;
        }
        if (collision.gameObject.tag == "cprd")
        {
            force = 0;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Case")
        {
            force = 0f;
        }
        if (other.gameObject.tag == "Carpet")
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
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(1f);
        onGround = true;
        force = 0.04f;
    }
}
