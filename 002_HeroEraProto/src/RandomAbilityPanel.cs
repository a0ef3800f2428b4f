/*
 * Shows the attributes of one equipment piece and lets the player request a random re-roll of one
 * of them. OnOpen expects two ints, the equipment id and the attribute id, and fills up to nine
 * labels from that equipment's attribute list in EquipDataManager. Confirm sends the change
 * request. The Equip_ChangeAttr reply opens ResetAbilityPanel with the reply message, and
 * Equip_AttrReplaced closes this panel. Listeners are added in OnOpen and removed in OnClose.
 */
using System;
using System.Collections.Generic;
using HeroEraProto;
using UnityEngine;

/// <summary>
/// 装备属性随机面板
/// </summary>
public class RandomAbilityPanel : UIWin
{
    /// <summary>
    /// Nine fixed label slots, found in OnInit as PropertyGrid/Label_1 to Label_9; attributes past
    /// the ninth are not shown.
    /// </summary>
    private Transform[] m_allAttr = new Transform[9];
    private Transform m_cancelBtn;
    private Transform m_confirmBtn;

    /// <summary>
    /// Both ids are set in OnOpen and sent unchanged by the confirm button.
    /// </summary>
    private int m_equipId;
    private int m_equipAttrId;

    /// <summary>
    /// Refers to the list inside the matching EquipDataManager entry; if no entry matches, the list
    /// from the previous open (empty at first) is kept.
    /// </summary>
    private List<PropertyEntity> equipAllAttr = new List<PropertyEntity>();

    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener<RequstEquipChangeProp_ret>(ESystemEventType.Equip_ChangeAttr, Equip_ChangeAttr);
        CSystemEventManager.RemoveEventListener(ESystemEventType.Equip_AttrReplaced, Equip_AttrReplaced);
        base.OnClose();
    }

    #region UI
    protected override void OnInit()
    {
        base.OnInit();

        m_confirmBtn = transform.Find("ConfirmBtn");
        m_cancelBtn = transform.Find("CancelBtn");

        m_cancelBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48546);
        m_confirmBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48424);

        for (int i = 0; i < m_allAttr.Length; i++)
        {
            m_allAttr[i] = transform.Find("PropertyGrid/Label_" + (i + 1));
        }

        UIEventListener.Get(m_cancelBtn.gameObject).onClick = delegate(GameObject go)
        {
            UIManager.Instance().CloseWindow(ID);
        };
        UIEventListener.Get(m_confirmBtn.gameObject).onClick = delegate(GameObject go)
        {
            // The panel stays open after the request and reacts only when the reply events arrive.
            MonoSingleton<EquipDataManager>.instance.EQUIP_SYSTEM_CS_REQUEST_CHANGEPROP(m_equipId, m_equipAttrId);
        };

        transform.Find("Title/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48436);
        transform.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5147);
        transform.Find("Tag").GetComponent<UILabel>().text = Config.instance.GetTextById(5146);
    }

    #endregion

    #region 数据更新
    protected override void OnOpen(params object[] args)
    {
        // Any other argument count logs and closes at once, without calling base.OnOpen or adding
        // listeners.
        if (args.Length == 2)
        {
            this.m_equipId = (int)args[0];
            this.m_equipAttrId = (int)args[1];

            int index = MonoSingleton<EquipDataManager>.instance.EquipList.FindIndex (x => x.equipId == m_equipId);
            if (index >= 0)
            {
                this.equipAllAttr = MonoSingleton<EquipDataManager>.instance.EquipList[index].equipAllAttr;
            }

            for (int i = 0; i < m_allAttr.Length; i++)
            {
                // Example: with four attributes, labels 1 to 4 get a name and icon and labels 5 to
                // 9 are hidden.
                if (i < this.equipAllAttr.Count)
                {
                    m_allAttr[i].GetComponent<UILabel>().text = this.equipAllAttr[i].name;
                    m_allAttr[i].Find("Sprite").GetComponent<UISprite>().spriteName = this.equipAllAttr[i].icon;
                    m_allAttr[i].gameObject.SetActive(true);
                }
                else
                {
                    m_allAttr[i].gameObject.SetActive(false);
                }
            }

            CSystemEventManager.AddEventListener<RequstEquipChangeProp_ret>(ESystemEventType.Equip_ChangeAttr, Equip_ChangeAttr);
            CSystemEventManager.AddEventListener(ESystemEventType.Equip_AttrReplaced, Equip_AttrReplaced);

            base.OnOpen(args);
        }
        else
        {
            Logger.Log("没有传入正确的数据");
            UIManager.Instance().CloseWindow(ID);
        }
    }
    #endregion

    #region 网络
    void Equip_ChangeAttr(RequstEquipChangeProp_ret msg)
    {
        UIManager.Instance().OpenWindow(WinID.ResetAbilityPanel, null, msg);
    }

    void Equip_AttrReplaced()
    {
        UIManager.Instance().CloseWindow(ID);
    } 
    #endregion
}
