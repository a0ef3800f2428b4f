using System.Collections.Generic;

/// <summary>
/// The game's features and the player level each opens at (the system_open table, rows by
/// ModuleType id). A feature without a row is always open. CheckModule marks a feature open once
/// the player reaches its level and tells the windows (ModuleOpen) that time only.
/// </summary>
public class ModuleManager : MonoSingleton<ModuleManager>
{
    public Dictionary<int, ModuleEntity> moduleList = new Dictionary<int, ModuleEntity>();

    protected override void Init()
    {
        moduleList.Clear();
        foreach (var row in Config.instance.GetTable(Config.Table.system_open))
        {
            moduleList[row.Key] = new ModuleEntity(row.Value);
        }
    }

    public bool CheckModuleOpen(ModuleType type)
    {
        ModuleEntity module;
        if (!moduleList.TryGetValue((int)type, out module))
        {
            return true;
        }
        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= module.LevelLimit;
    }

    public void CheckModule(ModuleType type)
    {
        ModuleEntity module;
        if (moduleList.TryGetValue((int)type, out module) && !module.IsOpen && CheckModuleOpen(type))
        {
            module.IsOpen = true;
            CSystemEventManager.Trigger<ModuleEntity>(ESystemEventType.ModuleOpen, module);
        }
    }

    public void CheckAllModule()
    {
        foreach (int id in new List<int>(moduleList.Keys))
        {
            CheckModule((ModuleType)id);
        }
    }
}
