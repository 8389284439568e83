/*
 * Grants a one-time reward of 3 rikas when the player taps an object tagged ClockRika. Each new
 * touch is raycast into the scene; touches over UI are ignored. clockclicked is stored in
 * PlayerPrefs, so the reward is given only once across sessions. wait sets collected on a later
 * frame, and wait2 hides the reward popup after 1.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ClockRika : MonoBehaviour
{
    /// <summary>
    /// 0 until the reward is granted, then 1; loaded from PlayerPrefs in Start and written back
    /// when it changes.
    /// </summary>
    public int clockclicked;
    /// <summary>
    /// Set by wait after the grant, so the same tap that gives the reward does not also log the
    /// empty message below.
    /// </summary>
    public bool collected;
    public Text rikasCount;
    public GameObject popup;
    void Start()
    {
        // GetInt gives 0 when the key has never been set, so a first run counts as not yet
        // clicked.
        clockclicked=PlayerPrefs.GetInt("clockclicked");

    }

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
                    if (hit.collider.CompareTag("ClockRika")) 
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) ||
                       EventSystem.current.currentSelectedGameObject != null)
                        {
                            return;
                        }
                        // Only the first qualifying tap gets past this check, because it sets
                        // clockclicked to 1 in memory and in PlayerPrefs before anything else.
                        if (clockclicked==0)
                        
                        {
                        Debug.Log("You have found an easter Egg");
                        clockclicked=1;
                        PlayerPrefs.SetInt("clockclicked",1);
                        StartCoroutine(wait());
                        StartCoroutine(wait2());
                        popup.SetActive(true);
                            // The shared static total grows by 3, the label shows it, and it is
                            // saved under RikaSaved at once, e.g. 12 becomes 15.
                            rotateCollectible.rikasCollected += 3;
                            rikasCount.text = " " + rotateCollectible.rikasCollected;
                            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
                            PlayerPrefs.Save();

                        }
                        // Later taps land here once collected is true and log that nothing is
                        // left.
                        if (collected==true && clockclicked==1)
                        {
                        Debug.Log("Sorry Kid Pocket's Empty");
                    }

                    }






                    }

                    }
            }
       
        }
        /// <summary>
        /// Resumes no sooner than the next frame, which puts setting collected after the current
        /// tap has been handled.
        /// </summary>
        IEnumerator wait()
    {
       yield return new WaitForSeconds(0.001f);
        collected=true;
        
    }
    /// <summary>
    /// Hides the popup 1.5 s after the reward is shown.
    /// </summary>
    IEnumerator wait2()
    {
       yield return new WaitForSeconds(1.5f);
        popup.SetActive(false);
    }
}
