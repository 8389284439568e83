using UnityEngine;

// The ice bomb of the ice level: held in the ice until the chimney's fire sets isMoving. The level's
// countdown is lvl10's, which the level's first bomb lowers.
public class bomb1Ice : MonoBehaviour
{
    public float force;
    public bool isMoving;
    public Vector3 direction;
    public static bomb1Ice instance;

    private void Awake()
    {
        instance = this;
    }

    void FixedUpdate()
    {
        if (isMoving) // here force is given to the ball
        {
            GetComponent<Rigidbody>().AddForce(direction * force);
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
        if (tag == "Pusher" || tag == "Case" || tag == "Player" || tag == "Chair" || tag == "BookRack"
            || tag == "Carpet" || tag == "lamp" || tag == "cprd" || tag == "dressing" || tag == "Fan")
        {
            isMoving = false;
        }
    }
}
