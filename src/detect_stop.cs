using UnityEngine;

public class detect_stop : MonoBehaviour
{
    Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        if(rb.IsSleeping()) {
        Debug.Log("BOMB STOPPED");
        }
    }
}
