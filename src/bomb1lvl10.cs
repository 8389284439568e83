using System.Collections;
using System.Collections.Generic;
using UnityEngine;


// this script is used to move bomb in level 10
public class bomb1lvl10 : MonoBehaviour
{
    public float force;
    public bool isMoving;
    public Vector3 direction;
    public bool onGround;

    // Start is called before the first frame update
    void Start()

    {
        StartCoroutine("wait", 1);
        lvl10.countdown = lvl10.instance.delay; // setting bomb blast time on start
    }

    //when bomb reaches the ground the countdown starts and when countdown over the bomb explodes
    void FixedUpdate()
    {

        if (onGround) // on ground is bool and if bomb is ground countdown starts
        {
            lvl10.countdown -= Time.deltaTime;
        }
        if (sucessIndicatorlvl10.instance.bomb1sucess && sucessIndicator2.bomb2sucess) // if bomb is towards base(bomb is in puller sucess bool is on) and bomb two is also in case base
        {
            onGround = false;
        }

        if (isMoving) // here force is given to the ball 
        {

            GetComponent<Rigidbody>().AddForce(direction * force);
        }
        else
        {
            force = 0f; // if collides with other gameobjects the ball stops 
        }
    }

    // if ball collides with diffrent object then the ball stops
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player") // if bomb collides with player the colision check.
        {
            isMoving = false;
        }

        if (collision.gameObject.tag == "Chair") // if bomb collides with chair
        {
            force = 0f;
        }


        if (collision.gameObject.tag == "BookRack") // if collided with bookrack
        {
            force = 0f;
        }
        if (collision.gameObject.tag == "Carpet") // if collided with Carpet
        {
            force = 0f;
        }
        if (collision.gameObject.tag == "lamp") // if collided with lamp
        {
            force = 0f;
        }
        if (collision.gameObject.tag == "cprd") // if collided with mehraab
        {
            force = 0f;
        }
        if (collision.gameObject.tag == "dressing") // if collided with dressing
        {
            force = 0f;
        }

    }
    // if ball trigger collides with diffrent object then the ball stops
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Case") // if bomb collides with casepuller
        {
            force = 0f;
        }

        if (other.gameObject.tag == "Carpet") // if bomb collides with Carpet
        {
            force = 0f;
        }

        if (other.gameObject.tag == "Pusher") // if bomb collides with pusher
        {
            force = 0f;
        }
        if (other.gameObject.tag == "lamp") // if bomb collides with lamp trigger
        {
            force = 0f;
        }

        if (other.gameObject.tag == "Fan") // if bomb collides with fan
        {
            force = 0f;
        }
    }

    IEnumerator wait()
    {

        // the bomb is started with the force on when it collides it stops
        yield return new WaitForSeconds(1f);



        onGround = true; // on ground is bool and it is started 
        force = 0.04f; // a force is added to give bomb a smooth tilt

    }
}
