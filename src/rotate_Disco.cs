using UnityEngine;

public class rotate_Disco : MonoBehaviour
{
    public float rotateSpeed;

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0, 1 * rotateSpeed, 0f);

    }
}
