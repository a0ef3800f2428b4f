/*
 * Fills up to five currency slots of a panel with an icon, the player's current amount and a click
 * action, then keeps the amounts current by listening for change events from CSystemEventManager.
 * Awake caches the title, grid, close button and slot transforms, and UpdateData binds a list to
 * them and may be called repeatedly. Each UpdateData call first runs OnDestroy to drop the
 * listeners registered for the previous list. It then stores the new list, records each slot's
 * Label in tranformDic and subscribes the matching handler. The handlers find their label in that
 * shared dictionary by currency type and write the event's second argument into it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CurrencyLayer : MonoBehaviour
{
    /// <summary>
    /// Cached once in Awake by child name, so UpdateData works only after Awake has run.
    /// </summary>
    private Transform m_title;
    private Transform m_closeBtn;
    private Transform m_grid;

    /// <summary>
    /// Fixed pool of five display slots; list entries past index four are never shown. The array
    /// length drives both the Awake lookup and the binding loop.
    /// </summary>
    private Transform[] m_currency = new Transform[5];
    /// <summary>
    /// The list from the last UpdateData call, kept so OnDestroy knows which event listeners to
    /// remove. It starts empty, so OnDestroy before any binding removes nothing.
    /// </summary>
    private List<CurrencyData> currencyList = new List<CurrencyData>();
  
    private string title;
    /// <summary>
    /// Invoked by the close button; when null, UpdateData hides the button.
    /// </summary>
    private Action cancelCallback;

    /// <summary>
    /// Maps each bound currency type to the Label transform of its slot so the event handlers can
    /// find it. Entries are overwritten but never removed, so a type keeps pointing at its last
    /// slot even after a later list omits it.
    /// </summary>
    private Dictionary<CurrencyType ,Transform > tranformDic = new Dictionary<CurrencyType, Transform>();
	
    /// <summary>
    /// Slot i is found at path Grid/Currency_(i+1), so index 0 is Currency_1 and index 4 is
    /// Currency_5.
    /// </summary>
    private void Awake()
    {
        m_title = transform.Find("Title");
        m_grid = transform.Find("Grid");
        m_closeBtn = transform.Find("CloseBtn");
        for (int i = 0; i < m_currency.Length; i++)
        {
            m_currency[i] = transform.Find("Grid/Currency_" + (i + 1));
        }
    }

    [ContextMenu("Execute")]
    public void UpdateData(string Title, List<CurrencyData> currencyDataList, Action Callback = null)
    {
        // Removes the listeners for the list still held in currencyList. It must run before the
        // list is replaced below, or the old subscriptions would stay attached and their handlers
        // would keep firing.
        OnDestroy();
        title = Title;
        // Stores the caller's list reference, so OnDestroy later walks whatever that list holds at
        // that time.
        currencyList = currencyDataList;
        cancelCallback = Callback;

        // Walks all five slots. Slot i shows entry i when the list has one and is hidden
        // otherwise, e.g. a three-entry list fills slots 0 to 2 and hides slots 3 and 4.
        for (int i = 0; i < m_currency.Length; i++)
        {
            Transform resource = m_currency[i];
            if (i < currencyList.Count)
            {
                CurrencyData data = currencyList[i];
                // The sprite comes from the entry's ItemIcon, while the amount below comes from
                // CPlayerDataManger, not from the entry.
                resource.Find("Icon").GetComponent<UISprite>().spriteName = data.ItemIcon;
                Transform Label = resource.Find("Label");
                // Re-binding a type replaces its label. If the same type appears twice in one
                // list, the later slot wins and only that label receives event updates.
                if (tranformDic.ContainsKey(data.CurrencyType))
                {
                    tranformDic[data.CurrencyType] = Label;
                }
                else {
                    tranformDic.Add(data.CurrencyType, Label);
                }
                // Each case subscribes the type's change handler, shows the current amount and
                // sets the slot's click action. Assigning onClick with = replaces any action left
                // from an earlier binding of the slot. A type with no case still gets its icon and
                // dictionary entry, but no listener and no new click action.
                switch (data.CurrencyType)
                {
                    case CurrencyType.PlayerExp:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_PlayerExp, Player_PlayerExp);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.PlayerExp.ToString();
                        UIEventListener.Get(resource.gameObject).onClick = (GameObject go)=> { 
                            UIManager.Instance().OpenWindow(WinID.JL_Shop, null,(int)SHOPPANALTAG.ITEM_SHOP_TAG);
                        };
                        break;
                    case CurrencyType.GeneralExp:

                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_GeneralExp, Player_GeneralExp);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.GeneralExp.ToString();
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go) => { 
                            UIManager.Instance().OpenWindow(WinID.JL_Shop,null,(int)SHOPPANALTAG.ITEM_SHOP_TAG); 
                        };
                        break;
                    case CurrencyType.SoilderExp:

                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_SoldierExp, Player_SoldierExp);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.SoldierExp.ToString();
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go)=>
                        {
                            UIManager.Instance().OpenWindow(WinID.JL_Shop, null, (int)SHOPPANALTAG.ITEM_SHOP_TAG);
                        };
                        break;
                    case CurrencyType.Energy:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Energy, Player_Energy);
                        // Energy shows the current value over the cap from VipPower, e.g. Energy
                        // 80 with cap 100 reads "80/100".
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy + "/" + MonoSingleton<CPlayerDataManger>.Instance().AttributeData.VipPower.Energy; 

                        // At or above the cap the text turns red, below it white. With cap 100,
                        // values of 100 or 120 give red and 99 gives white, the same rule
                        // Player_Energy applies.
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy >= MonoSingleton<CPlayerDataManger>.Instance().AttributeData.VipPower.Energy)
                        {
                            Label.GetComponent<UILabel>().color = new Color(1, 0, 0);
                        }
                        else
                        {
                            Label.GetComponent<UILabel>().color = new Color(1, 1, 1);
                        }
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go)=>
                        {
                            UIManager.Instance().OpenWindow(WinID.JL_Shop,null,(int)SHOPPANALTAG.ITEM_SHOP_TAG);
                        };
                        break;
                    case CurrencyType.Gold:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Gold, Player_Gold);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold.ToString();
                        UIEventListener.Get(resource.gameObject).onClick = (GameObject go) => {
                            UIManager.Instance().OpenWindow(WinID.JL_Shop,null,(int)SHOPPANALTAG.ITEM_SHOP_TAG);
                        };
                        break;
                    case CurrencyType.Diamond:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Diamond, Player_Diamond);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond.ToString();
                        // Diamond is the only type that opens the VIP panel. The others open
                        // either the item shop tab or the Detail window, which receives their own
                        // type cast to int.
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go)=> { 
                            UIManager.Instance().OpenWindow(WinID.JL_VIPPanal, null);
                        };
                        break;
                    case CurrencyType.ArenaPrestige:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_ArenaPrestige, Player_ArenaPrestige);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.ArenaPrestige.ToString();
                        UIEventListener.Get(resource.gameObject).onClick = (GameObject go) => { 
                            UIManager.Instance().OpenWindow(WinID.Detail,null,(int)CurrencyType.ArenaPrestige); 
                        };
                        break;
                    case CurrencyType.GeneralCurrency:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_GeneralCurrency, Player_GeneralCurrency);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.GeneralCurrency.ToString();
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go)=>
                        {
                            UIManager.Instance().OpenWindow(WinID.Detail, null, (int)CurrencyType.GeneralCurrency);
                        };
                        break;
                    case CurrencyType.StarCurrency:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_StarCurrency, Player_StarCurrency);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.StarCurrency.ToString();
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go)=>
                        {
                            UIManager.Instance().OpenWindow(WinID.Detail, null, (int)CurrencyType.StarCurrency);
                        };
                        break;
                    case CurrencyType.StairsCurrency:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_StairsCurrency, Player_StairsCurrency);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.StairsCurrency.ToString();
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go)=> {
                            UIManager.Instance().OpenWindow(WinID.Detail, null, (int)CurrencyType.StairsCurrency);
                        };
                        break;
                    case CurrencyType.MineralCurrency:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_MineralCurrency, Player_MineralCurrency);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.MineralCurrency.ToString();
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go)=>
                        {
                            UIManager.Instance().OpenWindow(WinID.JL_Shop, null, (int)SHOPPANALTAG.ITEM_SHOP_TAG);
                        };
                        break;
                    case CurrencyType.FoodCurrency:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_FoodCurrency, Player_FoodCurrency);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.FoodCurrency.ToString();
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go)=>
                        {
                            UIManager.Instance().OpenWindow(WinID.JL_Shop, null, (int)SHOPPANALTAG.ITEM_SHOP_TAG);
                        };
                        break;
                    case CurrencyType.EquipCurrency:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_EquipCurrency, Player_EquipCurrency);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.EquipCurrency.ToString();
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go)=> {
                            UIManager.Instance().OpenWindow(WinID.JL_Shop, null, (int)SHOPPANALTAG.ITEM_SHOP_TAG);
                        };
                        break;
                    case CurrencyType.FactionActive:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_FactionActive, Player_FactionActive);
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.FactionActive.ToString();
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go)=>
                        {
                            UIManager.Instance().OpenWindow(WinID.Detail,null,(int)CurrencyType.FactionActive);
                        };
                        break;
                    case CurrencyType.CrossMoney:
                        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_CrossMoney, Player_CrossMoney);
                        // The CrossMoney slot reads the CountryBattleCross field of the attribute
                        // data.
                        Label.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.CountryBattleCross.ToString();
                        UIEventListener.Get(resource.gameObject).onClick =(GameObject go)=>
                        {
                            UIManager.Instance().OpenWindow(WinID.Detail, null, (int)CurrencyType.CrossMoney);
                        };
                        break;
                }
                // The slot is made visible only after its icon, text and click action are set.
                resource.gameObject.SetActive(true);
            }
            else
            {
                // Hidden slots keep their dictionary entries and click actions; only their
                // visibility changes.
                resource.gameObject.SetActive(false);
            }
        }

        // Asks NGUI's UIGrid to lay its children out again on its next update, since slots may
        // have been shown or hidden above.
        m_grid.GetComponent<UIGrid>().repositionNow = true;

        m_title.GetComponent<UILabel>().text = title;
        // The close button is shown only when a callback was passed. The click lambda reads the
        // field, so it runs whichever callback the latest UpdateData stored.
        if (cancelCallback != null)
        {
            m_closeBtn.gameObject.SetActive(true);
            UIEventListener.Get(m_closeBtn.gameObject).onClick = (go) =>
            {
                cancelCallback();
            };
        }
        else
            m_closeBtn.gameObject.SetActive(false);
    }

    /// <summary>
    /// Called by Unity when the object is destroyed and also at the start of each UpdateData. For
    /// every entry in currencyList it removes the handler that the type's case in UpdateData added,
    /// using the same event type and handler method. Types with no case are skipped, as they are
    /// when subscribing.
    /// </summary>
    public void OnDestroy() {

        for (int i = 0; i < currencyList.Count; i++)
        {
            switch (currencyList[i].CurrencyType)
            {
                case CurrencyType.PlayerExp:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_PlayerExp, Player_PlayerExp);
                    break;
                case CurrencyType.GeneralExp:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_GeneralExp, Player_GeneralExp);
                    break;
                case CurrencyType.SoilderExp:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_SoldierExp, Player_SoldierExp);
                    break;
                case CurrencyType.Energy:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Energy, Player_Energy);
                    break;
                case CurrencyType.Gold:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Gold, Player_Gold);
                    break;
                case CurrencyType.Diamond:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Diamond, Player_Diamond);
                    break;
                case CurrencyType.ArenaPrestige:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_ArenaPrestige, Player_ArenaPrestige);
                    break;
                case CurrencyType.GeneralCurrency:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_GeneralCurrency, Player_GeneralCurrency);
                    break;
                case CurrencyType.StarCurrency:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_StarCurrency, Player_StarCurrency);
                    break;
                case CurrencyType.StairsCurrency:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_StairsCurrency, Player_StairsCurrency);
                    break;
                case CurrencyType.MineralCurrency:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_MineralCurrency, Player_MineralCurrency);
                    break;
                case CurrencyType.FoodCurrency:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_FoodCurrency, Player_FoodCurrency);
                    break;
                case CurrencyType.EquipCurrency:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_EquipCurrency, Player_EquipCurrency);
                    break;
                case CurrencyType.FactionActive:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_FactionActive, Player_FactionActive);
                    break;
                case CurrencyType.CrossMoney:
                    CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_CrossMoney, Player_CrossMoney);
                    break;
            }
        }
    }


    /// <summary>
    /// Each handler takes the new amount from the second argument and ignores the first. It indexes
    /// tranformDic directly, which finds the key because UpdateData stores a type's label before
    /// subscribing that type's handler.
    /// </summary>
    private void Player_GeneralExp(int arg1, int arg2)
    {
        tranformDic[CurrencyType.GeneralExp].GetComponent<UILabel>().text = arg2.ToString();
    }

    private void Player_SoldierExp(int arg1, int arg2)
    {
        tranformDic[CurrencyType.SoilderExp].GetComponent<UILabel>().text = arg2.ToString();
    }

    /// <summary>
    /// Re-reads the cap from VipPower on every event, so a changed cap shows only at the next
    /// energy change. For example, a value of 50 with cap 100 gives "50/100" in white.
    /// </summary>
    private void Player_Energy(int arg1, int arg2)
    {
        tranformDic[CurrencyType.Energy].GetComponent<UILabel>().text = arg2 +"/"+ MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.Energy; 

        if (arg2 >= MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.Energy)
        {
            tranformDic[CurrencyType.Energy].GetComponent<UILabel>().color = new Color(1, 0, 0);
        }
        else
        {
            tranformDic[CurrencyType.Energy].GetComponent<UILabel>().color = new Color(1, 1, 1);
        }

    }

    private void Player_Gold(int arg1, int arg2)
    {
        tranformDic[CurrencyType.Gold].GetComponent<UILabel>().text = arg2.ToString();
    }

    private void Player_Diamond(int arg1, int arg2)
    {
        tranformDic[CurrencyType.Diamond].GetComponent<UILabel>().text = arg2.ToString();
    }

    private void Player_ArenaPrestige(int arg1, int arg2)
    {
        tranformDic[CurrencyType.ArenaPrestige].GetComponent<UILabel>().text = arg2.ToString();
    }

    private void Player_GeneralCurrency(int arg1, int arg2)
    {
        tranformDic[CurrencyType.GeneralCurrency].GetComponent<UILabel>().text = arg2.ToString();
    }

    private void Player_StarCurrency(int arg1, int arg2)
    {
        tranformDic[CurrencyType.StarCurrency].GetComponent<UILabel>().text = arg2.ToString();
    }

    private void Player_StairsCurrency(int arg1, int arg2)
    {
        tranformDic[CurrencyType.StairsCurrency].GetComponent<UILabel>().text = arg2.ToString();
    }

    private void Player_MineralCurrency(int arg1, int arg2)
    {
        tranformDic[CurrencyType.MineralCurrency].GetComponent<UILabel>().text = arg2.ToString();
    }

    private void Player_FoodCurrency(int arg1, int arg2)
    {
        tranformDic[CurrencyType.FoodCurrency].GetComponent<UILabel>().text = arg2.ToString();
    }

    private void Player_EquipCurrency(int arg1, int arg2)
    {
        tranformDic[CurrencyType.EquipCurrency].GetComponent<UILabel>().text = arg2.ToString();
    }

    private void Player_PlayerExp(int arg1, int arg2)
    {
        tranformDic[CurrencyType.PlayerExp].GetComponent<UILabel>().text = arg2.ToString();
    }

    private void Player_FactionActive(int arg1, int arg2)
    {
        tranformDic[CurrencyType.FactionActive].GetComponent<UILabel>().text = arg2.ToString();
    }

    /// <summary>
    /// Writes the event value into the CrossMoney label, while UpdateData's initial text comes from
    /// CountryBattleCross.
    /// </summary>
    private void Player_CrossMoney(int arg1, int arg2)
    {
        tranformDic[CurrencyType.CrossMoney].GetComponent<UILabel>().text = arg2.ToString();
    }
    

  
}
