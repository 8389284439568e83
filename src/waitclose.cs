/*
 * Activates the exit object six seconds of scaled time after this component starts.
 */
using System.Collections;
using UnityEngine;

public class waitclose : MonoBehaviour
{
    public GameObject exit;
    void Start()
    {
        StartCoroutine("wait", 1);
    }


    IEnumerator wait()
    {
        yield return new WaitForSeconds(6);

        exit.SetActive(true);



    }
}
