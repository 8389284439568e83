/*
 * Slides the object along its local x and z axes at the given units per second, leaving y
 * unchanged.
 */
using UnityEngine;

public class ModularTerrainCloudsControl : MonoBehaviour
{
    [Range(-10, 10)]
    public float cloudsMoveSpeed_x;
    [Range(-10, 10)]
    public float cloudsMoveSpeed_z;
    // Update is called once per frame
    void Update()
    {
        this.gameObject.transform.Translate(cloudsMoveSpeed_x * Time.deltaTime, 0, cloudsMoveSpeed_z * Time.deltaTime);
    }
}
