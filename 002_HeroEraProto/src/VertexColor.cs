/*
 * Tints every vertex of the object's mesh with one colour, also in the editor. Start picks the
 * mesh from a MeshFilter or else a SkinnedMeshRenderer and disables the component when there is
 * none. Update rewrites the vertex colours only when the colour has changed.
 */
using UnityEngine;

[ExecuteInEditMode]
public class VertexColor : MonoBehaviour
{
    Mesh mesh;
    public Color color = Color.white;

    /// <summary>
    /// Starts at black so the first Update writes the default white; if color is set to black from
    /// the start, nothing is written.
    /// </summary>
    Color curColor = Color.black;

    void Start()
    {
        MeshFilter meshFilter = GetComponent<MeshFilter>();
        if (meshFilter)
            mesh = meshFilter.sharedMesh;
        else
        {
            SkinnedMeshRenderer skin = GetComponent<SkinnedMeshRenderer>();
            if (skin)
                mesh = skin.sharedMesh;
        }
        enabled = mesh != null;
    }

    void Update()
    {
        if (color != curColor)
        {
            Vector3[] vertices = mesh.vertices;
            Color[] colors = new Color[vertices.Length];
            for (int index = 0; index < vertices.Length; index++)
                colors[index] = this.color;
            // Written to the shared mesh, so every object that uses that mesh asset gets the same
            // colours.
            mesh.colors = colors;
            curColor = color;
        }
    }
}
