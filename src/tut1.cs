/*
 * Runs a tutorial pause: when the bomb enters this trigger, the game freezes, the regular buttons
 * hide and the chair prompts show with the prop_sofaChair script enabled. Update then waits for
 * prop_sofaChair.touchedd to undo all of it.
 */
using System.Collections;
using UnityEngine;

public class tut1 : MonoBehaviour
{
    public GameObject chair;
    public GameObject chair1;
    public Animator anim;
    public prop_sofaChair on;

    public GameObject pause;
    public GameObject Hint;
    public GameObject Retry;

    void Update ()
    {
        if (prop_sofaChair.touchedd)
        {
            pause.SetActive(true);
            Hint.SetActive(true);
            Retry.SetActive(true);

            chair.SetActive(false);
            chair1.SetActive(false);

            anim.SetBool("Istut", false);

            StartCoroutine("wait");

        }
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {

            pause.SetActive(false);
            Hint.SetActive(false);
            Retry.SetActive(false);

            chair.SetActive(true);
            chair1.SetActive(true);
            Time.timeScale = 0f;
            
            anim.SetBool("Istut", true);
            on.enabled = true;

        }

    }

    IEnumerator wait()
    {
        // The wait uses realtime because scaled time stands still while timeScale is 0; the
        // collider is then disabled so the pause never repeats.
        yield return new WaitForSecondsRealtime(1f);
        Time.timeScale = 1f;
        GetComponent<BoxCollider>().enabled = false;
    }
}
