/*
 * Turns the object about its local x and y axes at the given degrees per second, scaled by
 * Time.deltaTime.
 */
using UnityEngine;

public class ModularTerrainSunControl : MonoBehaviour
{
    [Range(-10, 10)]
    public float sunRotationSpeed_x;
    [Range(-10, 10)]
    public float sunRotationSpeed_y;
    // Update is called once per frame
    void Update()
    {
        this.gameObject.transform.Rotate(sunRotationSpeed_x * Time.deltaTime, sunRotationSpeed_y * Time.deltaTime, 0);
    }
}
