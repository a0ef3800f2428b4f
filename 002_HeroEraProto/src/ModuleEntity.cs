/*
 * Describes a level-gated module built from a Property. The row id is also cast to ModuleType, and
 * LevelLimit comes from the Level column. Type defaults to ModuleType.No, and IsOpen starts false
 * and changes only through its setter.
 */
using UnityEngine;
public class ModuleEntity {
    private int levelLimit;
    private int id;
    private ModuleType type = ModuleType.No;
    private bool isOpen;

    public ModuleEntity()
    {
    }
    public ModuleEntity(Property data)
        : this()
    {
        this.Id = data.GetProperty<int>(PID.Id);
        this.LevelLimit = data.GetProperty<int>(PID.Level);
        this.Type = (ModuleType)this.Id;


    }

    public ModuleType Type
    {
        set { type = value; }
        get { return type; }
    }
    public int LevelLimit
    {
        set { levelLimit = value; }
        get { return levelLimit; }
    }
    public int Id
    {
        set { id = value; }
        get { return id; }
    }

    public bool IsOpen
    {
        set { isOpen = value; }
        get { return isOpen; }
    }

}
