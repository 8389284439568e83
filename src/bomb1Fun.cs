using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

// this script is used to move bomb in fun level 


public class bomb1Fun : MonoBehaviour
{
    public float force;
    public bool isMoving;
    public Vector3 direction;
    public bool onGround;

    private void Awake()
    {
    }


    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("wait", 1);
        FunlvlManager.countdown = FunlvlManager.instance.delay;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (onGround) // on ground is bool and if bomb is ground countdown starts
        {
            FunlvlManager.countdown -= Time.deltaTime;
        }
        if (sucessIndicator.instance.bomb1sucess) // if bomb is towards base(bomb is in puller sucess bool is on)
        {
            onGround = false; // stop countdown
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
            isMoving = false;
        }


        if (collision.gameObject.tag == "BookRack") // if collided with bookrack
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "Carpet") // if collided with Carpet
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "lamp") // if collided with lamp
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "cprd") // if collided with mehraab
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "dressing") // if collided with dressing
        {
            isMoving = false;
        }
        if (collision.gameObject.tag == "Fridge") // if collided with fridge
        {
            isMoving = false;
        }

    }

    // if ball trigger collides with diffrent object then the ball stops
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Case") // if bomb collides with casepuller
        {
            isMoving = false;
        }

        if (other.gameObject.tag == "Carpet") // if bomb collides with Carpet
        {
            isMoving = false;
        }

        if (other.gameObject.tag == "Pusher") // if bomb collides with pusher
        {
            isMoving = false;
        }
        if (other.gameObject.tag == "lamp") // if bomb collides with lamp trigger
        {
            isMoving = false;
        }

        if (other.gameObject.tag == "Fan") // if bomb collides with fan
        {
            isMoving = false;
        }
        if (other.gameObject.tag == "light") // if bomb collides with light gameObject
        {
            isMoving = false;
        }

        if (other.gameObject.tag == "Fan3") // if bomb collides with Fan3 gameObject
        {
            isMoving = false;
        }
        if (other.gameObject.tag == "Fridge") // if bomb collides with Fridge gameObject
        {
            isMoving = false;
        }

    }

    IEnumerator wait()
    {
        // the bomb is started with the force on when it collides it stops
        yield return new WaitForSeconds(1f);



        onGround = true;// on ground is bool and it is started 
        force = 0.07f;// a force is added to give bomb a smooth tilt

    }
}
