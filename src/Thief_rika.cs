/*
 * Grants a one-time reward when a touch hits a collider tagged "HumanRika". The first hit shows
 * the popup for 1.5 s, adds 3 to the shared rotateCollectible.rikasCollected count, shows it in
 * rikasCount and saves both that count and a claimed flag in PlayerPrefs. Later taps give nothing
 * more, and neither do later sessions, because Start reloads the claimed flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Thief_rika : MonoBehaviour {


    public int clicked;
    public bool collected;
    public Text rikasCount;

    public GameObject popup;

    // Use this for initialization
    void Start () {

        // GetInt returns 0 when the key is absent, so a fresh install starts unclaimed.
        clicked = PlayerPrefs.GetInt("jewelleryThief");
       
    }
	
	// Update is called once per frame
	void Update () {

        

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {

                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                RaycastHit hit;

                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.CompareTag("HumanRika"))
                    {
						if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject (Input.GetTouch (0).fingerId) || UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null)
						{
							return;	
						}

                        if (clicked == 0)
                        {

                            popup.SetActive(true);
                            Debug.Log("You have found an easter Egg");
                            clicked = 1;
                            PlayerPrefs.SetInt("jewelleryThief", 1);

                            // collected turns true only after this delay, so the message below is
                            // skipped on the claiming tap itself.
                            StartCoroutine(wait());
                            StartCoroutine(wait2());

                            
                            popup.SetActive(true);
                            // For example a saved count of 5 becomes 8 and the label shows " 8".
                            rotateCollectible.rikasCollected += 3;
                            rikasCount.text = " " + rotateCollectible.rikasCollected;
                            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
                            PlayerPrefs.Save();
                                
                            

                           

                        }

                        // Reached on taps after the claim in the same session, since only the
                        // claiming branch starts wait.
                        if (collected && clicked ==1)
                        {
                            Debug.Log("Sorry Kid Pocket's Empty");
                        }


                    }

                }
            }

        }


    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.001f);


        collected = true;
    }
    IEnumerator wait2()
    {
        yield return new WaitForSeconds(1.5f);

        popup.SetActive(false);
    }

}
