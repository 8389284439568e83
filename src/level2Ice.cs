/*
 * Drops the ice bomb of the ice level beside lvl10: WaitToDropBomb clones bomb1 at bomb1Pos three
 * seconds after the start, and lvl10 calls startIce to drop it again on each restart.
 */
using System.Collections;
using UnityEngine;

public class level2Ice : MonoBehaviour
{
    [Header("Bombs")]
    public GameObject bomb1;
    public Transform bomb1Pos;

    public static level2Ice instance;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        StartCoroutine("WaitToDropBomb", 1);
    }

    public void startIce()
    {
        StartCoroutine("WaitToDropBomb", 1);
    }

    IEnumerator WaitToDropBomb()
    {
        blastIce.hasExploded = false;
        yield return new WaitForSeconds(3f);
        Instantiate(bomb1, bomb1Pos.position, bomb1Pos.rotation);
    }
}
