using UnityEngine;
using System.Collections;

public class LVL32_Success : MonoBehaviour
{

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Bomb1")
        {

            LVL32_Managere.instance.bombsSafeCount++;
            GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
            Debug.Log(LVL32_Managere.instance.bombsSafeCount);

        }
    }
    IEnumerator wait()
    {

        yield return new WaitForSeconds(0.5f);
        GetComponent<BoxCollider>().enabled = true;


    }
}
