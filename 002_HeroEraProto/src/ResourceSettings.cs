using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The resource list that ships in a "LocalResource"/"ServerResource" bundle: its version and
/// whether the package holds the full resources, and each resource package.
/// </summary>
public class ResourceSettings : ScriptableObject
{
    public int Version;
    public string FullVersion = string.Empty;
    public bool IsFullResource;
    public List<ResourceConfig> resourceList = new List<ResourceConfig>();
}
