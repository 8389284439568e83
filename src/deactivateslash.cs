using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class deactivateslash : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("wait",1);
    }

    IEnumerator wait() {
        yield return new WaitForSeconds(4f);
        gameObject.SetActive(false);
    }
}
