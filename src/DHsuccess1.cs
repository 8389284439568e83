/*
 * Safe zone that adds one to bombsSafeCount when a Bomb1 object enters. It then disables its own
 * collider so it counts once, until a retry turns the collider back on.
 */
using UnityEngine;

public class DHsuccess1 : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            DuplexHouseManager.instance.bombsSafeCount++;
            GetComponent<BoxCollider>().enabled = false;
            Debug.Log(DuplexHouseManager.instance.bombsSafeCount);
        }
    }

    void Update()
    {
        if (DuplexHouseManager.retryClicked)
        {
            GetComponent<BoxCollider>().enabled = true;
        }
    }
}
