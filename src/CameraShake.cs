/*
 * Shakes a camera's local position around the spot it held when enabled, for as long as the static
 * shakeDuration stays positive. Both shakeDuration and shakeAmount are static and public, so any
 * script can start a shake by setting them.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    public Transform camTransform;
    public static float shakeDuration = 0.15f;
    public static float shakeAmount;
    public float decreaseFactor = 0.5f;
    private Vector3 originalPos;

    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        // The rest position is captured only on enable, so the camera is snapped back here
        // whenever a shake is not running.
        originalPos = camTransform.localPosition;
    }

    void Update()
    {
        if (shakeDuration > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

            // The duration drains at decreaseFactor times real time, so 0.15 with a factor of 0.5
            // lasts 0.3 seconds.
            shakeDuration -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            // Once the duration runs out it is pinned to 0, and the camera is put back at
            // originalPos every frame.
            shakeDuration = 0f;
            camTransform.localPosition = originalPos;
        }
    }
}
