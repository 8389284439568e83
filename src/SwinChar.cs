/*
 * Plays a character animation and sound when a new first touch raycasts onto a collider tagged
 * swim. It hides redZone and Sight while the animation runs and restores them six seconds after
 * the latest tap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SwinChar : MonoBehaviour
{
    public bool humnTouched;
    public Animator anim;
    public GameObject redZone;
    public AudioSource Character;
    public GameObject Sight;

    // Start is called before the first frame update
    void Start()
    {
        redZone.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray rayi = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;

                if (Physics.Raycast(rayi, out hit))
                {
                    // No UI check is made here, so a tap that also lands on a UI element still
                    // triggers the character.
                    if (hit.collider.CompareTag("swim"))
                    {
                        anim.SetBool("char", true);
                        humnTouched = true;
                        Debug.Log("swim touched");
                        redZone.SetActive(false);
                        Character.enabled = true;
                        Sight.SetActive(false);

                        // Each tap stops both timers and then starts them again. With a tap at 0 s
                        // and another at 4 s, the pose lasts until 10 s and the sound until 6.5 s.
                        StopCoroutine("AutoCloseAnim");
                        StopCoroutine("AutoCloseSFX");
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("AutoCloseSFX");
                    }
                }
            }
        }
    }
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(6f);
        anim.SetBool("char", false);
        humnTouched = false;
        redZone.SetActive(true);
        Sight.SetActive(true);
    }

    IEnumerator AutoCloseSFX()
    {
        yield return new WaitForSeconds(2.5f);
        Character.enabled = false;
    }
}
