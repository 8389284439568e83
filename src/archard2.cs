/*
 * Reacts to a tap on a collider tagged student by setting the Student animator flag, hiding
 * redZone and Sight, and turning on the Character audio. Two timers undo this: the audio goes off
 * after 2.5 s, and the rest is restored after 3.5 s, which also clears humnTouched. Taps that land
 * over UI are ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class archard2 : MonoBehaviour
{
    #region VARIABLES
    public bool humnTouched = false;
    public Animator anim;
    public GameObject redZone;
    public AudioSource Character;
    public GameObject Sight;
    #endregion

    #region START
    // Start is called before the first frame update
    void Start()
    {
        // redZone starts shown, and only a tap hides it.
        redZone.SetActive(true);

    }
    #endregion
    #region UPDATE
    // Update is called once per frame
    void Update()
    {
        


        if (Input.touchCount > 0) 
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                RaycastHit hit;

                if (Physics.Raycast(ray, out hit))
                {
                    
                    if (hit.collider.CompareTag("student"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) ||

                        EventSystem.current.currentSelectedGameObject != null) { return; }
                        anim.SetBool("Student", true);
                        humnTouched = true;
                        Debug.Log("guard touched");
                        redZone.SetActive(false);
                        Character.enabled = true;
                        Sight.SetActive(false);
                        // A new tap stops the last tap's timers, so everything is restored 3.5 s after
                        // the latest tap.
                        StopCoroutine("AutoCloseAnim");
                        StopCoroutine("AutoCloseSFX");
                        StartCoroutine("AutoCloseAnim");
                        StartCoroutine("AutoCloseSFX");
                    }

                }

            }

        }

      

    }
    #endregion
    #region FUNCTION
    IEnumerator AutoCloseAnim()
    {
        yield return new WaitForSeconds(3.5f);
        anim.SetBool("Student", false);
         Debug.Log("guard touched");
        humnTouched = false;
        redZone.SetActive(true);
        Sight.SetActive(true);

    }

    /// <summary>
    /// Runs a second shorter than AutoCloseAnim, so the audio stops a second before the pose and
    /// zones reset.
    /// </summary>
    IEnumerator AutoCloseSFX()
    {
        yield return new WaitForSeconds(2.5f);
        Character.enabled = false;
    }
}
#endregion
