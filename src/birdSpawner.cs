using UnityEngine;

public class birdSpawner : MonoBehaviour
{
    public float speed;
    

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
    }
}
