using UnityEngine;

public class JL_AddSharedPlayer : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // The same shader re-lookup applied to a skinned character model. Reading .material gives
        // this renderer its own material instance.
        gameObject.GetComponent<SkinnedMeshRenderer>().material.shader = Shader.Find(gameObject.GetComponent<SkinnedMeshRenderer>().material.shader.name);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
