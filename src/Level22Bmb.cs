using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;


public class Level22Bmb : MonoBehaviour
{


    public float force;
    public bool isMoving = false; //to check if bomb is moving 
    public Vector3 direction;
    public bool onGround; //to check whether the bomb in slope or not


    public static Level22Bmb instance = null; //making as single instance to acess this script in all scripts

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        StartCoroutine("wait", 1); //starts bomb slide after 1 sec
       
        Level22Manager.countdown = Level22Manager.instance.delay; //for bmb timer
    }

    private void FixedUpdate()
    {


        if (onGround)
        {
            //To start Explode Action only when bmb slides on ground

            Level22Manager.countdown -= Time.deltaTime;

        }


        if (Level22Manager.instance.bombsSafeCount == 6)
        {
            onGround = false; //when bmb enters case 
        }


        if (!case_touch.caseTouched && caseCheck.Casebombsucess)
        {
        }



        //make bmb forward to slide in slopes
        if (isMoving)
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
        }
        else //stops bmb from force when reached block 
        {
            force = 0;
        }

    }

    private void OnCollisionEnter(Collision collision)
    {

       
                //for blocking bomb sliding in the areas

                if (collision.gameObject.tag == "lavatory")
                {
                    isMoving = false; //part of code for blocking bmb sliding

                }

                if (collision.gameObject.tag == "sink")
                {
                    force = 0;

                }


                if (collision.gameObject.tag == "BookRack")
                {
                    force = 0;

                }

                if (collision.gameObject.tag == "Table")
                {
                    force = 0;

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


        private void OnTriggerEnter(Collider other)
    {

        //for blocking bomb sliding in the areas


        if (other.gameObject.tag == "b6")
        {
            force = 0;

        }

        //for blocking bomb sliding in the areas


        if (other.gameObject.tag == "b5") //left pushers
        {
            force = 0;

        }

        //for blocking bomb sliding in the areas


        if (other.gameObject.tag == "lavatory")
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


        if (other.gameObject.tag == "lavatory")
        {
            isMoving = false; //part of code for blocking bmb sliding

        }

        if (other.gameObject.tag == "sink")
        {
            force = 0;

        }


        if (other.gameObject.tag == "BookRack")
        {
            force = 0;

        }

        if (other.gameObject.tag == "Table")
        {
            force = 0;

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



    //for timer
    IEnumerator wait()
    {

        

        yield return new WaitForSeconds(1f);
        onGround = true;
        force = 0.04f; //small force for slowly sliding
     

    }



}
