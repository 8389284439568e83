/*
 * Replaces this object's mesh at start with a flat rectangle in the XY plane, centred on the
 * origin. Its full texture spans the rectangle's four corners.
 */
using UnityEngine;

public class temp : MonoBehaviour
{
    public float width;
    public float height;

 void Start()
    {
        MeshFilter mf = GetComponent<MeshFilter>();
        // Requires a MeshFilter on the same object.
        mf.mesh = CreateMesh(width, height);
    }

    Mesh CreateMesh(float w, float h)
    {
        Mesh m = new Mesh();
        m.name = "ScriptedMesh";
        // width and height are half-extents, so width 1 and height 0.5 give a quad 2 by 1.
        m.vertices = new Vector3[] {
            new Vector3(-w, -h, 0),
            new Vector3(w, -h, 0),
            new Vector3(w, h, 0),
            new Vector3(-w, h, 0)
        };
        m.uv = new Vector2[] {
            new Vector2 (0, 0),
            new Vector2 (1, 0),
            new Vector2(1, 1),
            new Vector2 (0, 1)
           };
        // Two triangles share the diagonal 0 to 2. The winding makes the front face a camera
        // looking along +Z.
        m.triangles = new int[] { 0, 1, 2, 0, 2, 3 };
        m.RecalculateNormals();

        return m;
    }
   
}
