/*
 * Grants a one-time bonus of three Rika collectibles when the player first taps the HumanRika
 * collider. The Counterclicked flag is loaded from and saved to PlayerPrefs, so the bonus is given
 * once across sessions. The new total is written to rotateCollectible.rikasCollected, the
 * rikasCount label and the RikaSaved key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class counterRika : MonoBehaviour
{
    public int Counterclicked;
    public bool collected;
    public Text rikasCount;



    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 when the key is missing, so a new player starts eligible for the bonus.
        Counterclicked = PlayerPrefs.GetInt("Counterclicked");
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit Hit;
                if (Physics.Raycast(ray, out Hit))
                {
                    if (Hit.collider.CompareTag("HumanRika"))
                    {
                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || EventSystem.current.currentSelectedGameObject != null)
                            return;
                        if (Counterclicked == 0)
                        {
                            Debug.Log("You have found an easter Egg");
                            Counterclicked = 1;
                            PlayerPrefs.SetInt("Counterclicked", 1);
                            StartCoroutine(wait());
                            // Example: a total of 10 becomes 13, and the label shows " 13".
                            rotateCollectible.rikasCollected += 3;
                            rikasCount.text = " " + rotateCollectible.rikasCollected;
                            PlayerPrefs.SetInt("RikaSaved", rotateCollectible.rikasCollected);
                            PlayerPrefs.Save();
                        }

                        // collected turns true only after wait's short delay and is not stored.
                        // This message is logged only on later taps in the same session that
                        // granted the bonus.
                        if (collected==true && Counterclicked==1)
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
        yield return new WaitForSeconds(.001f);
        collected = true;

    }
}
