/*
 * Pushes the bomb along direction and drives the shared SupermarketManager.countdown. Start resets
 * countdown to the manager's delay and launches one of three coroutines, chosen by the level
 * flags. After a wait of 1, 2.1 or 2.5 seconds, the coroutine sets onGround and a small force.
 * While onGround holds, each physics step subtracts time from countdown, and the success and case
 * flags clear onGround to freeze it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class superMarketBombmov : MonoBehaviour {
    public float force;
    public bool isMoving;
    public Vector3 direction;
    public bool onGround;
    public static superMarketBombmov instance = null;

    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        
        if (thisIslvl7.itsLvl7)
        {
            StartCoroutine("waitlvl7", 1);
            SupermarketManager.countdown = SupermarketManager.instance.delay;
            
            
        }
        else if (thisIsDhouse.itsLvlDhouse)
        {
            StartCoroutine("waitlvlDh", 1);
            SupermarketManager.countdown = SupermarketManager.instance.delay;
        }
        else
        {
            StartCoroutine("wait", 1);
            SupermarketManager.countdown = SupermarketManager.instance.delay;
            

        }
        

    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime is the fixed step. At 0.02 s steps, 50 steps remove
        // one second.
        if (onGround)
            SupermarketManager.countdown -= Time.deltaTime;
        if (SuperMarketSuccess.instance.bomb1sucess)
        {
            // On two-bomb levels, success keeps the timer running instead of stopping it.
            if (twoBnotify.IsTwoBombsLevel)
            {
                onGround = true;
            }
            else
            onGround = false;
        }
        // These checks run after the success branch and override it. For example, a bCount of 2
        // stops the countdown even on a two-bomb level.
        if(lvl14BCount.bCount==2)
        {
            onGround = false;

        }
        if(!case_touch.caseTouched&&caseCheck.Casebombsucess)
        {
            
             onGround = false;

        }
        if (!case_touch.caseTouched && caseCheckGarage.Casebombsucess)
        {

            onGround = false;

        }
        // Force is added on every physics step, so the bomb keeps accelerating. Once isMoving is
        // false, force drops to 0.
        if (isMoving==true)
        {
            GetComponent<Rigidbody>().AddForce(direction*force);
            
        }
        else
        {
            force = 0;
        }
    }
    /// <summary>
    /// Contact with any listed tag stops the push, and other contacts leave isMoving unchanged.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
            isMoving = false;
        if (collision.gameObject.tag == "cc2")
            isMoving = false;
        if (collision.gameObject.tag == "cc3")
            isMoving = false;
        if (collision.gameObject.tag == "cc4")
            isMoving = false;
        if (collision.gameObject.tag == "bt3")
            isMoving = false;
        if (collision.gameObject.tag == "cc1")
            isMoving = false;
        if (collision.gameObject.tag == "bt2")
            isMoving = false;
        if (collision.gameObject.tag == "bt1")
            isMoving = false;
        if (collision.gameObject.tag == "st3")
            isMoving = false;
        if (collision.gameObject.tag == "st2")
            isMoving = false;
        if (collision.gameObject.tag == "st1")
            isMoving = false;
        if (collision.gameObject.tag == "b1")
            isMoving = false;
        if (collision.gameObject.tag == "b2")
            isMoving = false;
        if (collision.gameObject.tag == "st1")
            isMoving = false;
        if (collision.gameObject.tag == "b3")
            isMoving = false;
        if (collision.gameObject.tag == "b4")
            isMoving = false;
        if (collision.gameObject.tag == "b5")
            isMoving = false;
        if (collision.gameObject.tag == "b6")
            isMoving = false;
        
    }
    private void OnTriggerEnter(Collider other)
    {
     

    }
    /// <summary>
    /// Starts the countdown and the push force after one second. The two variants below differ only
    /// in the wait length.
    /// </summary>
    IEnumerator wait()
    {

        yield return new WaitForSeconds(1f);
        onGround = true;
        force = 0.04f;
    }
    IEnumerator waitlvl7()
    {

        yield return new WaitForSeconds(2.1f);
        onGround = true;
        force = 0.04f;

    }
    IEnumerator waitlvlDh()
    {

        yield return new WaitForSeconds(2.5f);
        onGround = true;
        force = 0.04f;
    }
    }
