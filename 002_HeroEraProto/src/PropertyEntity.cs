/// <summary>
/// One attribute of an equipment piece as shown: its id, name, icon, value and value type
/// (flat or percent), the most it can reach and what an upgrade adds.
/// </summary>
public class PropertyEntity
{
    public int id;
    public string name = string.Empty;
    public string icon = string.Empty;
    public float value;
    public float maxValue;
    public int valueType;
    public float addValue;
    public int level;

    public PropertyEntity()
    {
    }

    public PropertyEntity(int id, float value)
    {
        this.id = id;
        this.value = value;
    }

    /// <summary>An attribute at the equipment's break level.</summary>
    public PropertyEntity(int id, float value, int level)
    {
        this.id = id;
        this.value = value;
        this.level = level;
    }
}
