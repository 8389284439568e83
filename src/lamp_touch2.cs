/*
 * Plays a sound and pulses the animator's "Islamp" flag when the first touch begins on a collider
 * tagged "Lamp", skipping touches over UI. The flag is set true and Wait clears it 0.01 s later,
 * while offsfx silences the sound after 1 s. On collision with an object tagged "Bomb1" it pushes
 * that object, and the animator is disabled while blast.hasHouseExploded is true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class lamp_touch2 : MonoBehaviour
{

    public bool doorTouched;
    public Animator anim;
    public Vector3 dir;
    public static int tableforce=8;
    public AudioSource au;

    // Use this for initialization
    void Start()
    {
        blast.hasHouseExploded = false;
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.touchCount > 0)
        {
            //Detect player touch on screen
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {

                    if (hit.collider.CompareTag("Lamp"))
                    {

                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || (EventSystem.current.currentSelectedGameObject != null))
                        {
                            return;
                        }
                        au.enabled = true;
                        StartCoroutine("offsfx");
                        anim.SetBool("Islamp", true);
                        StartCoroutine("Wait", 1);

                    }
                }
            }
        }

        if (blast.hasHouseExploded)
        {
            anim.enabled = false;
        }
        else
        {
            anim.enabled = true;
        }

    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Bomb1")
        {
            Debug.Log("asdasdasdas");
            // The push is dir scaled by the static tableforce, shared by all lamp_touch2
            // instances; dir (1, 0, 0) with tableforce 8 gives a force of (8, 0, 0). The bomb
            // needs a Rigidbody for this call.
            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * tableforce);

        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.01f);
        anim.SetBool("Islamp", false);
    }
       
    IEnumerator offsfx()
    {
        yield return new WaitForSeconds(1.0f);
        au.enabled = false;
    }
}
