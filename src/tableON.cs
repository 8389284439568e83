/*
 * Keeps the linked dt_touch script disabled until a Bomb1-tagged object first enters this trigger,
 * then enables it.
 */
using UnityEngine;

public class tableON : MonoBehaviour
{
    public dt_touch tableScript;
    // Start is called before the first frame update
    void Start()
    {
        tableScript.enabled = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Bomb1")
        {
            tableScript.enabled = true;
        }
    }
}
