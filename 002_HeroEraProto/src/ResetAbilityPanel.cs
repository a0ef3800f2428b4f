/*
 * Compares an equipment attribute with its newly rolled replacement and lets the player keep or
 * discard the new one. RandomAbilityPanel opens it with the server reply to a change request as
 * its single argument. RefreshData turns that reply plus config rows into display strings, and
 * ShowPanel writes them to the old and new label groups. Confirm sends a replace request and waits
 * for Equip_AttrReplaced to close; Equip_Back shows a popup and closes; Cancel sends a discard
 * request and closes at once.
 */
using System;
using HeroEraProto;
using UnityEngine;

/// <summary>
/// 装备属性重置界面
/// </summary>
public class ResetAbilityPanel : UIWin
{
    private Transform m_cancelBtn;
    private Transform m_confirmBtn;

    private Transform m_oldAttr;
    private Transform m_newAttr;

    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.Equip_AttrReplaced, Equip_AttrReplaced);
        CSystemEventManager.RemoveEventListener(ESystemEventType.Equip_Back, Equip_Back);
        base.OnClose();
    }

    #region UI
    protected override void OnInit()
    {
        base.OnInit();

        transform.Find("Layer/Tag").GetComponent<UILabel>().text = Config.instance.GetTextById(48779);
        transform.Find("Layer/Title/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48436);

        m_cancelBtn = transform.Find("Layer/CancelBtn");
        m_cancelBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48546);

        m_confirmBtn = transform.Find("Layer/ConfirmBtn");
        m_confirmBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48657);

        m_oldAttr = transform.Find("Layer/OldLabel");
        m_newAttr = transform.Find("Layer/NewLabel");

        UIEventListener.Get(m_cancelBtn.gameObject).onClick = delegate(GameObject go)
        {
            // The discard request is sent before closing, and no reply is awaited.
            MonoSingleton<EquipDataManager>.instance.EQUIP_SYSTEM_CS_REPLACE_PROP(false);
            UIManager.Instance().CloseWindow(ID);
        };

        UIEventListener.Get(m_confirmBtn.gameObject).onClick = delegate(GameObject go)
        {
            // The panel is not closed here; it closes when Equip_AttrReplaced or Equip_Back
            // arrives.
            MonoSingleton<EquipDataManager>.instance.EQUIP_SYSTEM_CS_REPLACE_PROP(true);
        };
    }

    /// <summary>
    /// Display strings for the current attribute (now*) and the rolled one (new*): name, icon
    /// sprite name, the value in parentheses and the formatted maximum in parentheses.
    /// </summary>
    private class ResetAbilityData
    {
        public string nowName;
        public string nowDescr;
        public string nowIcon;
        public string nowMaxDescr;

        public string newName;
        public string newIcon;
        public string newDescr;
        public string newMaxDescr;
    }
    #endregion

    #region 数据更新
    protected override void OnOpen(params object[] args)
    {
        // base.OnOpen runs before the argument check, so a wrong argument count still opens the
        // window and then closes it.
        base.OnOpen(args);

        if (args.Length == 1)
        {
            RequstEquipChangeProp_ret msg = args[0] as RequstEquipChangeProp_ret;
            
            ResetAbilityData data = RefreshData(msg);
            ShowPanel(data);

            // Both events are listened for only on a valid open; OnClose removes them.
            CSystemEventManager.AddEventListener(ESystemEventType.Equip_AttrReplaced, Equip_AttrReplaced);
            CSystemEventManager.AddEventListener(ESystemEventType.Equip_Back, Equip_Back);
        }
        else
        {
            UIManager.Instance().CloseWindow(ID);
        }
    }

    private ResetAbilityData RefreshData(RequstEquipChangeProp_ret msg)
    {
        ResetAbilityData data = new ResetAbilityData();

        // The equipment entry is needed only for its crackLevel, which selects the equip_breed row
        // holding the maximum value.
        int index = MonoSingleton<EquipDataManager>.instance.EquipList.FindIndex(x => x.equipId == msg.equip_id);
        if (index >= 0)
        {
            try
            {
                int crackLevel = MonoSingleton<EquipDataManager>.instance.EquipList[index].crackLevel;
                // fighting_capacity is keyed by attribute id and gives the name, the icon and
                // whether the value is an integer or a percentage.
                Property pro = Config.Instance.GetRow(Config.Table.fighting_capacity, msg.prop_id);
                data.nowName = pro.GetProperty<string>(PID.Name);
                data.nowIcon = pro.GetProperty<string>(PID.Icon);
                int type = pro.GetProperty<int>(PID.Num_Type);
                pro = Config.Instance.GetRow(Config.Table.equip_breed,  msg.prop_id, crackLevel);
                // Integer values are shown as they are; other values are in hundredths of a
                // percent, so a prop_value of 1250 shows as (12.5%).
                if (type == (int)Num_Type.Fighting_capacity_integer)
                {
                    data.nowDescr = "(" + msg.prop_value + ")";
                    // Text 48803 is used as a format string with the maximum as its one argument.
                    data.nowMaxDescr = "(" + string.Format(Config.instance.GetTextById(48803),pro.GetProperty<int>(PID.Max_Number)) + ")";
                }
                else
                {
                    data.nowDescr = "(" + msg.prop_value / 100.0f + "%)";
                    data.nowMaxDescr = "(" + string.Format(Config.instance.GetTextById(48803), pro.GetProperty<int>(PID.Max_Number) / 100.0f) + "%)";
                }
                // The same lookups repeat for the rolled attribute, using the same crack level.
                pro = Config.Instance.GetRow(Config.Table.fighting_capacity, msg.prop_id_new);
                data.newName = pro.GetProperty<string>(PID.Name);
                data.newIcon = pro.GetProperty<string>(PID.Icon);
                type = pro.GetProperty<int>(PID.Num_Type);
                pro = Config.Instance.GetRow(Config.Table.equip_breed, msg.prop_id_new, crackLevel);
                if (type == (int)Num_Type.Fighting_capacity_integer)
                {
                    data.newDescr = "(" + msg.prop_value_new + ")";
                    data.newMaxDescr = "(" + string.Format(Config.instance.GetTextById(48803), pro.GetProperty<int>(PID.Max_Number)) + ")";
                }
                else
                {
                    data.newDescr = "(" + msg.prop_value_new / 100.0f + "%)";
                    data.newMaxDescr = "(" + string.Format(Config.instance.GetTextById(48803), pro.GetProperty<int>(PID.Max_Number) / 100.0f) + "%)";
                }
            }
            catch (Exception)
            {
                // On a config error the fields not yet set stay null; ShowPanel concatenates them,
                // and C# treats null as empty text there.
                Logger.Log("配置表数据错误");
            }
        }
        else
        {
            Logger.Log("配置表数据错误");
        }

        return data;
    }

    private void ShowPanel(ResetAbilityData data)
    {
        // Name and value share one label; the max text goes to the child Label.
        m_oldAttr.GetComponent<UILabel>().text = (data.nowName + data.nowDescr);
        m_oldAttr.Find("Sprite").GetComponent<UISprite>().spriteName = data.nowIcon;
        m_oldAttr.Find("Label").GetComponent<UILabel>().text = data.nowMaxDescr;

        m_newAttr.GetComponent<UILabel>().text = (data.newName + data.newDescr);
        m_newAttr.Find("Sprite").GetComponent<UISprite>().spriteName = data.newIcon;
        m_newAttr.Find("Label").GetComponent<UILabel>().text = data.newMaxDescr;
    }
    #endregion

    #region 网络
    void Equip_AttrReplaced()
    {
        UIManager.Instance().CloseWindow(ID);
    }

    void Equip_Back()
    {
        UITipManager.Instance().ShowPopupsById(40103);
        UIManager.Instance().CloseWindow(WinID.ResetAbilityPanel);
    } 
    #endregion
}
