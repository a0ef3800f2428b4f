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

    /// <summary>The attribute's name, icon and value type (0 flat, 1 hundredths of a percent) come from its fighting_capacity row.</summary>
    public PropertyEntity(int id, float value)
    {
        this.id = id;
        this.value = value;
        Property row = Config.instance.GetRow(Config.Table.fighting_capacity, id);
        if (row != null)
        {
            this.name = row.GetProperty<string>(PID.Name, string.Empty);
            this.icon = row.GetProperty<string>(PID.Icon, string.Empty);
            this.valueType = row.GetProperty<int>(PID.Num_Type, (int)Num_Type.Fighting_capacity_integer) - 1;
        }
    }

    /// <summary>An attribute at the equipment's break level: the most a refine gives it is its equip_breed row's.</summary>
    public PropertyEntity(int id, float value, int level) : this(id, value)
    {
        this.level = level;
        Property breed = Config.instance.GetRow(Config.Table.equip_breed, id, level);
        if (breed != null)
        {
            this.maxValue = breed.GetProperty<int>(PID.Max_Number);
        }
    }
}
