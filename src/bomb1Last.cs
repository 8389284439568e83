using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// this script is used to move bomb in the last level of game
public class bomb1Last : MonoBehaviour
{
    public float force;
    public bool isMoving;
    public Vector3 direction;
    public bool onGround;
    public static bomb1Last instance;

    private void Awake()
    {

        instance = this;
    }
    void Start()
    {
       

            StartCoroutine("wait", 1); // calling wait coroutine
       

        
    }


    void FixedUpdate()
    {
        if (sucessIndicator.instance.bomb1sucess)// if bomb is towards base(bomb is in puller sucess bool is on)
        {
            onGround = false;

        }

        if (lvl14BCount.bCount == 2) // if both bombs are safe then bomb1 countdown stops
        {
            onGround = false;
        }
        if (blast.hasExploded) // if bomb blast the stop countdown
        {
            onGround = false;
        }


        if (isMoving) // here force is given to the ball 
        {

            GetComponent<Rigidbody>().AddForce(direction * force); // force and directio added to make ball roll
        }
        else
        {
            force = 0f; // if collides with other gameobjects the ball stops 
        }
    }

    // if ball collides with diffrent object then the ball stops
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")// if bomb collides with player the colision check.
        {
            isMoving = false; // stop bomb
        }

        if (collision.gameObject.tag == "Chair")// if bomb collides with chair
        {
            isMoving = false;// stop bomb
        }


        if (collision.gameObject.tag == "BookRack")// if collided with bookrack
        {
            isMoving = false;// stop bomb
        }
        if (collision.gameObject.tag == "Carpet")// if collided with Carpet
        {
            isMoving = false;// stop bomb
        }
        if (collision.gameObject.tag == "lamp")// if collided with lamp
        {
            isMoving = false;// stop bomb
        }
        if (collision.gameObject.tag == "cprd")// if collided with mehraab
        {
            isMoving = false;// stop bomb
        }
        if (collision.gameObject.tag == "dressing")// if collided with dressing
        {
            isMoving = false;// stop bomb
        }
        if (collision.gameObject.tag == "Fridge")// if collided with fridge
        {
            isMoving = false;// stop bomb
        }

    }
    // if ball trigger collides with diffrent object then the ball stops
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Case") // if bomb collides with casepuller
        {
            isMoving = false; // stop bomb
        }

        if (other.gameObject.tag == "Carpet") // if bomb collides with Carpet
        {
            isMoving = false; // stop bomb
        }

        if (other.gameObject.tag == "Pusher") // if bomb collides with pusher
        {
            isMoving = false; // stop bomb
        }
        if (other.gameObject.tag == "lamp") // if bomb collides with lamp trigger
        {
            isMoving = false; // stop bomb
        }

        if (other.gameObject.tag == "Fan") // if bomb collides with fan
        {
            isMoving = false; // stop bomb
        }
        if (other.gameObject.tag == "light") // if bomb collides with light gameObject
        {
            isMoving = false; // stop bomb
        }

        if (other.gameObject.tag == "Fan3") // if bomb collides with Fan3 gameObject
        {
            isMoving = false; // stop bomb
        }
        if (other.gameObject.tag == "Fridge") // if bomb collides with Fridge gameObject
        {
            isMoving = false; // stop bomb
        }
        if (other.gameObject.tag == "dressing") // if bomb collides with dressing gameObject
        {
            isMoving = false; // stop bomb
        }

    }

    IEnumerator wait()
    {


        yield return new WaitForSeconds(1f); // the bomb is started with the force on when it collides it stops
        onGround = true; // on ground is bool and it is started 
        force = 0.07f; // a force is added to give bomb a smooth tilt
    }

    IEnumerator waitlvl7()
    {


        yield return new WaitForSeconds(2.1f); // the bomb is started with the force on when it collides it stops
        onGround = true; // on ground is bool and it is started 
        force = 0.07f; // a force is added to give bomb a smooth tilt
    }

    IEnumerator waitlvlDh()
    {


        yield return new WaitForSeconds(2.5f); // the bomb is started with the force on when it collides it stops
        onGround = true; // on ground is bool and it is started 
        force = 0.07f; // a force is added to give bomb a smooth tilt
    }


}
