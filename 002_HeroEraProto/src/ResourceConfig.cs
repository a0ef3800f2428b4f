/// <summary>One resource package of a ResourceSettings list: its name, version, size and hash.</summary>
[System.Serializable]
public class ResourceConfig
{
    public string pkg = string.Empty;
    public int version;
    public int Size;
    public string md5_hash = string.Empty;
}
