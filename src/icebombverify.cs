/* This script is used to verify that the ice bomb has been placed
 * it waits for 1 sec after verfication and shows a highlight to indicate
 * the trying Insecticide can is available (2)
*/

using UnityEngine;
using System.Collections;

public class icebombverify : MonoBehaviour {
    public GameObject s1, s2;

    // Update is called once per frame
    void Update () {
        if (sucessIndicatorlvl10.instance.bomb1sucess)
        {
            s1.SetActive(false);
            StartCoroutine("wait");
        }
        if (blast.hasExploded || blastIce.hasExploded)
        {
            StopCoroutine("wait");
            s1.SetActive(true);
            s2.SetActive(false);
        }

    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1.0f);
        s2.SetActive(true);
    }
}
