/*
 * Enlarges a level entry while a 2D collider with a numeric tag overlaps this trigger, and shrinks
 * it when that collider leaves. Tags "1" to "8" map to Levels[0] to Levels[7], so Levels needs at
 * least eight elements for tag "8"; other tags are ignored.
 */
using UnityEngine;

public class Magzimizer : MonoBehaviour
{

    /// <summary>
    /// Entries are indexed by tag value minus one; for example, tag "3" scales Levels[2].
    /// </summary>
    public GameObject[] Levels;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Called on every physics step while the overlap lasts, so the full scale is reapplied
    /// continuously rather than once.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "1")
            {
                // Logs only for tag "1"; the other tags scale without logging.
                Debug.Log("<color=green>Becauseofthis</color>");
            Levels[0].transform.localScale = new Vector3(1f, 1f, 1f);


            }
        if (collision.gameObject.tag == "2")
        {
            Levels[1].transform.localScale = new Vector3(1f, 1f, 1f);
        }
        if (collision.gameObject.tag == "3")
        {
            Levels[2].transform.localScale = new Vector3(1f, 1f, 1f);

        }
        if (collision.gameObject.tag == "4")
        {
            Levels[3].transform.localScale = new Vector3(1f, 1f, 1f);

        }
        if (collision.gameObject.tag == "5")
        {
            Levels[4].transform.localScale = new Vector3(1f, 1f, 1f);

        }
        if (collision.gameObject.tag == "6")
        {
            Levels[5].transform.localScale = new Vector3(1f, 1f, 1f);

        }
        if (collision.gameObject.tag == "7")
        {
            Levels[6].transform.localScale = new Vector3(1f, 1f, 1f);

        }
        if (collision.gameObject.tag == "8")
        {
            Levels[7].transform.localScale = new Vector3(1f, 1f, 1f);

        }

    }
    /// <summary>
    /// Runs once when the collider leaves and sets the matching entry back to half size, 0.5 on
    /// every axis.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "1")
        {
            Levels[0].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);


        }
        if (collision.gameObject.tag == "2")
        {
            Levels[1].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }
        if (collision.gameObject.tag == "3")
        {
            Levels[2].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        }
        if (collision.gameObject.tag == "4")
        {
            Levels[3].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        }
        if (collision.gameObject.tag == "5")
        {
            Levels[4].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        }
        if (collision.gameObject.tag == "6")
        {
            Levels[5].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        }
        if (collision.gameObject.tag == "7")
        {
            Levels[6].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        }
        if (collision.gameObject.tag == "8")
        {
            Levels[7].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        }
    }
}
