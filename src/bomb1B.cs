using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;



// this script is used to move bomb in two bombs level 9 pt2

public class bomb1B : MonoBehaviour
{
    public float force1;
    public bool isMoving1;
    public Vector3 direction1;
    public bool onGround1;

    // Start is called before the first frame update
    void Start()

    {
        StartCoroutine("wait", 1);
        level2B.countdown2b = level2B.instance.delay2b;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (onGround1)  // on ground is bool and if bomb is ground countdown starts
        {
            level2B.countdown2b -= Time.deltaTime;
        }
        if (sucessIndicator2.bomb2sucess)  // if bomb is towards base(bomb is in puller sucess bool is on)
        {
            onGround1 = false;   // stop countdown
        }



        if (isMoving1) // here force is given to the ball 
        {

            GetComponent<Rigidbody>().AddForce(direction1 * force1);
        }
        else
        {
            force1 = 0f; // if collides with other gameobjects the ball stops 
        }
    }

    // if ball collides with diffrent object then the ball stops
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")  // if bomb collides with player the colision check.
        {
            isMoving1 = false;
        }

        if (collision.gameObject.tag == "Chair")// if bomb collides with chair
        {
            force1 = 0f;
        }

        if (collision.gameObject.tag == "BookRack")// if collided with bookrack
        {
            force1 = 0f;
        }
        if (collision.gameObject.tag == "Carpet")// if collided with Carpet
        {
            force1 = 0f;
        }
        if (collision.gameObject.tag == "lamp")// if collided with lamp
        {
            force1 = 0f;
        }

    }
    // if ball trigger collides with diffrent object then the ball stops
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Case") // if bomb collides with casepuller
        {
            force1 = 0f;
        }
        
        if (other.gameObject.tag == "Carpet") // if bomb collides with Carpet
        {
            force1 = 0f;
        }
        if (other.gameObject.tag == "Pusher") // if bomb collides with pusher
        {
            force1 = 0f;
        }
        if (other.gameObject.tag == "lamp") // if bomb collides with lamp trigger
        {
            force1 = 0f;
        }

        if (other.gameObject.tag == "Fan") // if bomb collides with fan
        {
            force1 = 0f;
        }
    }

    IEnumerator wait()
    {

        // the bomb is started with the force on when it collides it stops
        yield return new WaitForSeconds(1f);

       

        onGround1 = true; // on ground is bool and it is started 
        force1 = 0.07f;// a force is added to give bomb a smooth tilt


    }
}
