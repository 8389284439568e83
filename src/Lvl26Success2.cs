using System.Collections;
using UnityEngine;

public class Lvl26Success2 : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {
            Lvl26Manager.instance.bombsSafeCount++;
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
            Debug.Log(Lvl26Manager.instance.bombsSafeCount);
           
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(1f);
        GetComponent<BoxCollider>().enabled = true;
    }
}
