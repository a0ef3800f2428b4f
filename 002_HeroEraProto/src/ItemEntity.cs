/*
 * Display model for an item stack. The id constructor fills name, quality, maximum, icon, border
 * and description from the config row found by that id. The other constructors chain to it and add
 * a count or two positions. LevelEntity sets IsWillFall on items to mark first-clear drops and
 * sorts its reward list by that flag.
 */
using UnityEngine;

public class ItemEntity {
    private string border;
    private int count;
    private string descr;
    private string icon;
    private int quality;
    private int serverId;
    private int id;
    private int maximum;
    private string name;
    private bool m_IsWillFall;
    /// <summary>
    /// Positions default to (0,100,0) and (0,-300,0) unless the position constructor supplies
    /// others.
    /// </summary>
    private Vector3 m_FromPosition = new Vector3(0, 100, 0);
    private Vector3 m_ToPosition = new Vector3(0, -300, 0);
    public ItemEntity()
    {
    }

    public ItemEntity(int id)
    {
        this.Id = id;

        // When no row matches the id, only Id is set and the text fields stay null.
        Property itemdata = Config.Instance.GetTabelInID(this.Id);
        if (itemdata != null)
        {
            this.Name = itemdata.GetProperty<string>(PID.Name);
            this.Quality = itemdata.GetProperty<int>(PID.Quality);
            // Maximum comes from the Num column; Count is separate and is set only by the
            // two-argument constructor or its setter.
            this.Maximum = itemdata.GetProperty<int>(PID.Num);
            this.Icon = itemdata.GetProperty<string>(PID.Icon);
            this.Border = itemdata.GetProperty<string>(PID.Bottom);
            this.Descr = itemdata.GetProperty<string>(PID.Description);
        }
    }
    public ItemEntity(int id, int num)
        : this(id)
    {
        this.Count = num;

           
    }
    public ItemEntity(int id, Vector3 fromlocation, Vector3 tolocation)
    : this(id)
     {
        this.m_FromPosition = fromlocation;
        this.m_ToPosition = tolocation;
    }
	public string Border
	{
		get { return border; }
		set { border = value; }
	}
	
	public int Count
	{
		get { return count; }
		set { count = value; }
	}
	
	public string Descr
	{
		get { return descr; }
		set { descr = value; }
	}

    public string Icon
    {
        get { return icon; }
        set { icon = value; }
    }
	
	public int Quality
	{
		get { return quality; }
		set { quality = value; }
	}
	
	public int ServerId
	{
		get { return serverId; }
		set { serverId = value; }
	}
	
	public int Id
	{
		set { id = value; }
		get { return id; }
	}
	
	public int Maximum
	{
		set { maximum = value; }
		get { return maximum; }
	}
	
	public string Name
	{
		set { name = value; }
		get { return name; }
	}
    public bool IsWillFall
    {
        set { m_IsWillFall = value; }
        get { return m_IsWillFall; }
    }

    public Vector3 FromPosition
    {
        set { m_FromPosition = value; }
        get { return m_FromPosition; }
    }
    public Vector3 ToPosition
    {
        set { m_ToPosition = value; }
        get { return m_ToPosition; }
    }

	
}
