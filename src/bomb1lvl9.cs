using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// this script is used to move bomb in lvl 9
public class bomb1lvl9 : MonoBehaviour
{
    public float force;
    public bool isMoving;
    public Vector3 direction;
    public bool onGround;
    public static bomb1lvl9 instance;

    private void Awake()
    {

        instance = this;
    }
    // Start is called before the first frame update
    void Start()

    {
        StartCoroutine("wait", 1);
        lvl9.countdown = lvl9.instance.delay;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (onGround) // on ground is bool and if bomb is ground
        {
            lvl9.countdown -= Time.deltaTime;
        }
        if (lvl9.instance.bombsSafeCount == 2) // countdown counting is stoped if both bombs are safe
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
    }

    IEnumerator wait()
    {

        // the bomb is started with the force on when it collides it stops
        yield return new WaitForSeconds(1f);

       

        onGround = true; // on ground is bool and it is started 
        force = 0.04f; // a force is added to give bomb a smooth tilt
    }
}
