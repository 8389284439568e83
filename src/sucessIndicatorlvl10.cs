/*
 * Its first Bomb1 arrival adds to the bomb count, marks success, destroys the bomb and shuts this
 * trigger. After four seconds it turns on the second win trigger, which it keeps off from the
 * start.
 */
using System.Collections;
using UnityEngine;

public class sucessIndicatorlvl10: MonoBehaviour
{
    public bool bomb1sucess;

    public static sucessIndicatorlvl10 instance = null;
    public BoxCollider win2;

   void Awake()
    {
        instance = this;
    }

    void Start()
    {

        win2.GetComponent<BoxCollider>().enabled = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Bomb1")
        {
            Bomb_Count_Display.Instance.Bomb_Count++;
            bomb1sucess = true;
            // Turning off its own collider keeps later bombs from counting here, while the
            // coroutine keeps running because the object itself stays active.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("wait");
            Destroy(other.gameObject);
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(4);
        win2.GetComponent<BoxCollider>().enabled = true;
    }
}
