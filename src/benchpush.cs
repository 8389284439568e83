/*
 * A tap on a "Bench" collider opens a 1.5-second window. During it, a colliding "Bomb1" object is
 * pushed along dir by the shared static force and has all its constraints except Y position
 * lifted.
 */
using System.Collections;
using UnityEngine;


public class benchpush : MonoBehaviour
{
    public static int force = 13;

    private bool bench;
    public Vector3 dir;

    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray raycast = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit raycasthit;
                if (Physics.Raycast(raycast, out raycasthit))
                {
                    if (raycasthit.collider.CompareTag("Bench"))
                    {
                        bench = true;
                        // Stopping before restarting makes a repeat tap restart the full 1.5
                        // seconds, rather than leaving an earlier timer to close the window.
                        StopCoroutine("wait");
                        StartCoroutine("wait");


                    }


                }
            }
        }




    }
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Bomb1" && bench == true)
        {
            collision.gameObject.GetComponent<Rigidbody>().AddForce(dir * force);
            // The next line overwrites this one, so the net result is that only Y position stays
            // frozen.
            collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            collision.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
        }

    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(1.5f);
        bench = false;
    }


   

}
