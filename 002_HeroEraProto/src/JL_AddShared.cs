using UnityEngine;

public class JL_AddShared : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Reassigns the shader found by its own name. Shader.Find returns null when that shader is
        // missing from the build.
        gameObject.GetComponent<MeshRenderer>().material.shader = Shader.Find(gameObject.GetComponent<MeshRenderer>().material.shader.name);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
