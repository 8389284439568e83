/*
 * Moves the object along its own axes at the given units per second; multiplying by Time.deltaTime
 * keeps that rate independent of frame rate.
 */
using UnityEngine;

public class ModularTerrainCameraControl : MonoBehaviour
{
    [Range(-100, 100)]
    public float cameraMoveSpeed_x;
    [Range(-100, 100)]
    public float cameraMoveSpeed_y;
    [Range(-100, 100)]
    public float cameraMoveSpeed_z;
    // Update is called once per frame
    void Update()
    {
        this.gameObject.transform.Translate(cameraMoveSpeed_x * Time.deltaTime, cameraMoveSpeed_y * Time.deltaTime, cameraMoveSpeed_z * Time.deltaTime);
    }
}
