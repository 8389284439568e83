/*
 * Keeps a set of marker objects placed below every object tagged "Bomb1", moving them again each
 * frame. Update looks up the bombs fresh, then, for counts from one to six, moves Bombspots[i] to
 * the matching bomb's position shifted down by length. The two arrays are paired by index.
 */
using UnityEngine;

public class BombSpotTwoBomb : MonoBehaviour
{
    /// <summary>
    /// Vertical drop in world units between a bomb and its marker. For a bomb at (2, 5, -1) and
    /// length 0.5, the marker goes to (2, 4.5, -1).
    /// </summary>
    public float length;
    /// <summary>
    /// Overwritten with a fresh tag search every frame, so anything assigned here in the Inspector
    /// is replaced on the first Update.
    /// </summary>
    public GameObject[] Bombs;
    /// <summary>
    /// Filled in the Inspector. It needs at least as many entries as there are tagged bombs, up to
    /// six, because index i is written once more than i bombs exist.
    /// </summary>
    public GameObject[] Bombspots;

    // Update is called once per frame
    void Update()
    {
        // Searching the whole scene each frame picks up bombs spawned or destroyed since the last
        // frame. An empty result leaves every marker where it was.
        Bombs = GameObject.FindGameObjectsWithTag("Bomb1");


        // Each block handles one exact count and moves markers 0 through count minus one. With
        // zero or more than six bombs no block matches and no marker moves. Markers past the
        // current count keep their last position.
        if (Bombs.Length == 1)
        {
            Bombspots[0].transform.position = new Vector3(Bombs[0].transform.position.x, Bombs[0].transform.position.y - length, Bombs[0].transform.position.z);
        }
        if (Bombs.Length == 2)
        {
            Bombspots[0].transform.position = new Vector3(Bombs[0].transform.position.x, Bombs[0].transform.position.y - length, Bombs[0].transform.position.z);
            Bombspots[1].transform.position = new Vector3(Bombs[1].transform.position.x, Bombs[1].transform.position.y - length, Bombs[1].transform.position.z);
        }
        if (Bombs.Length == 3)
        {
            Bombspots[0].transform.position = new Vector3(Bombs[0].transform.position.x, Bombs[0].transform.position.y - length, Bombs[0].transform.position.z);
            Bombspots[1].transform.position = new Vector3(Bombs[1].transform.position.x, Bombs[1].transform.position.y - length, Bombs[1].transform.position.z);
            Bombspots[2].transform.position = new Vector3(Bombs[2].transform.position.x, Bombs[2].transform.position.y - length, Bombs[2].transform.position.z);

        }
        if (Bombs.Length == 4)
        {
            Bombspots[0].transform.position = new Vector3(Bombs[0].transform.position.x, Bombs[0].transform.position.y - length, Bombs[0].transform.position.z);
            Bombspots[1].transform.position = new Vector3(Bombs[1].transform.position.x, Bombs[1].transform.position.y - length, Bombs[1].transform.position.z);
            Bombspots[2].transform.position = new Vector3(Bombs[2].transform.position.x, Bombs[2].transform.position.y - length, Bombs[2].transform.position.z);
            Bombspots[3].transform.position = new Vector3(Bombs[3].transform.position.x, Bombs[3].transform.position.y - length, Bombs[3].transform.position.z);
        }
        if (Bombs.Length == 5)
        {
            Bombspots[0].transform.position = new Vector3(Bombs[0].transform.position.x, Bombs[0].transform.position.y - length, Bombs[0].transform.position.z);
            Bombspots[1].transform.position = new Vector3(Bombs[1].transform.position.x, Bombs[1].transform.position.y - length, Bombs[1].transform.position.z);
            Bombspots[2].transform.position = new Vector3(Bombs[2].transform.position.x, Bombs[2].transform.position.y - length, Bombs[2].transform.position.z);
            Bombspots[3].transform.position = new Vector3(Bombs[3].transform.position.x, Bombs[3].transform.position.y - length, Bombs[3].transform.position.z);
            Bombspots[4].transform.position = new Vector3(Bombs[4].transform.position.x, Bombs[4].transform.position.y - length, Bombs[4].transform.position.z);
        }
        // Six is the largest count handled, so a seventh tagged bomb makes the whole update skip.
        if (Bombs.Length == 6)
        {
            Bombspots[0].transform.position = new Vector3(Bombs[0].transform.position.x, Bombs[0].transform.position.y - length, Bombs[0].transform.position.z);
            Bombspots[1].transform.position = new Vector3(Bombs[1].transform.position.x, Bombs[1].transform.position.y - length, Bombs[1].transform.position.z);
            Bombspots[2].transform.position = new Vector3(Bombs[2].transform.position.x, Bombs[2].transform.position.y - length, Bombs[2].transform.position.z);
            Bombspots[3].transform.position = new Vector3(Bombs[3].transform.position.x, Bombs[3].transform.position.y - length, Bombs[3].transform.position.z);
            Bombspots[4].transform.position = new Vector3(Bombs[4].transform.position.x, Bombs[4].transform.position.y - length, Bombs[4].transform.position.z);
            Bombspots[5].transform.position = new Vector3(Bombs[5].transform.position.x, Bombs[5].transform.position.y - length, Bombs[5].transform.position.z);
        }

    }
   
}
