/*
 * Plays a short sound when the first touch begins on a collider tagged "human2", unless the touch
 * is over UI or a UI object is selected. The tap enables the AudioSource and AutoCloseAnim
 * disables it 0.5 s later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class human2 : MonoBehaviour {
    public AudioSource bc;
    
    // Update is called once per frame
    void Update () {

        if (Input.touchCount > 0) {
            //Detect player touch on screen
            if (Input.GetTouch(0).phase == TouchPhase.Began) {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit)) {

                    if (hit.collider.CompareTag("human2")) {

                        if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId) || (EventSystem.current.currentSelectedGameObject != null)) {
                            return;
                        }
                        bc.enabled = true;
                        // Every tap starts its own timer, so an earlier timer can switch the sound
                        // off before a later tap's 0.5 s has passed.
                        StartCoroutine("AutoCloseAnim");

                    }
                }
            }
        }

    }
    IEnumerator AutoCloseAnim() {
        yield return new WaitForSeconds(0.5f);
        bc.enabled = false;
    }
}
