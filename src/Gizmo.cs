/*
 * Draws a wire sphere of radius gizmoSize in gizmoColor at the object's position in the Scene
 * view.
 */
using UnityEngine;

public class Gizmo : MonoBehaviour {
    public float gizmoSize = 0.75f;
    public Color gizmoColor = Color.yellow;

    void OnDrawGizmos()
    {
        Gizmos.color = gizmoColor;
        Gizmos.DrawWireSphere(transform.position, gizmoSize);
    }
}
