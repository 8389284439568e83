using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class blinkingLight : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        StartCoroutine("wait");
    }

    IEnumerator wait()
    {
       

        yield return new WaitForSeconds(1f);
        this.GetComponent<MeshRenderer>().enabled = true;
        

        StartCoroutine("wait2");
    }
    IEnumerator wait2()
    {
     
        yield return new WaitForSeconds(1f);
        this.GetComponent<MeshRenderer>().enabled = false;
        Update();
    }
}
