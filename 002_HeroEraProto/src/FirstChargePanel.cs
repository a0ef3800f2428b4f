/*
 * Shows the first top-up reward window. OnInit fills the item slots from the first row of the
 * first-charge config table. OnOpen subscribes to two server events, asks for the claim state and
 * wires the confirm button, and OnClose removes both subscriptions. Before sending the claim
 * request, the button checks the player's cumulative diamonds, whether the sign-in data manager
 * has its data yet, and whether the award was already taken. When the claim succeeds, UpdateData
 * shows a tip and closes the window.
 */
using UnityEngine;
using System.Collections.Generic;

public class FirstChargePanel : UIWin
{
    /// <summary>
    /// OnInit stores one entry per child of ItemList and hides it; a slot is shown again only when
    /// a reward item with a config row is assigned to it.
    /// </summary>
    Transform[] TransArr = new Transform[5];
    //输入物品ID
    int InputId;

    Transform Btn;

    /// <summary>
    /// Set by GetFirstRecharge once the server's claim-state reply arrives; IsGetFristData holds
    /// the reply's flag.
    /// </summary>
    bool IsGetServerData=false;

    bool IsGetFristData=false;

    protected override void OnInit()
    {
        base.OnInit();

        UIEventListener.Get(transform.Find("MainContainer/BtnBack").gameObject).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(ID);
        };

        //获取奖励配置表
        Transform ItemList = transform.Find("MainContainer/ItemList");
        for (int i = 0; i < ItemList.childCount; i++)
        {
            TransArr[i] = ItemList.GetChild(i);
            (TransArr[i]).gameObject.SetActive(false);
        }
        Dictionary<int, Property> dict = Config.instance.GetTable(global::Config.Table.Activity_FirstCharge);
        foreach (var pro in dict.Values)
        {
            int[] IdArr = pro.GetProperty<int[]>(PID.GoodsID);
            int[] NumArr = pro.GetProperty<int[]>(PID.Number);
            // Ids and counts are paired by index, so a length mismatch logs and returns from
            // OnInit at once, leaving every slot hidden and the NumLabel text unset.
            if (IdArr.Length != NumArr.Length)
            {
                Debug.LogError("首充奖励表，物品个数数组与物品数量数组长度不匹配。");
                return;
            }
            for (int i = 0; i < TransArr.Length; i++)
            {
                if (i < IdArr.Length)
                {
                    // 显示物品图标
                    Property pro1 = Config.instance.GetTabelInID(IdArr[i]);
                    // A goods id with no config row leaves its slot hidden.
                    if (pro1!=null)
                    {
                        TransArr[i].GetComponent<UISprite>().spriteName = pro1.GetProperty<string>(PID.Icon);
                        TransArr[i].Find("Border").GetComponent<UISprite>().spriteName = pro1.GetProperty<string>(PID.Bottom) + pro1.GetProperty<int>(PID.Quality);
                        TransArr[i].Find("NumLabel").GetComponent<UILabel>().text = "x" + NumArr[i];
                        TransArr[i].Find("NameLabel").GetComponent<UILabel>().text = pro1.GetProperty<string>(PID.Name);
                        TransArr[i].gameObject.SetActive(true);

                        // Copied into locals declared inside the loop so each click handler keeps
                        // its own id and count; capturing i would give every handler the value i
                        // has after the loop.
                        int ID = IdArr[i];
                        int Num = NumArr[i];

                        UIEventListener.Get(TransArr[i].gameObject).onClick = (obj) =>
                        {
                            UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Num);
                        };
                    }
                }
            }
            ItemList.GetComponent<UIGrid>().Reposition();
            // Only the first row of the table is shown; the break ends the loop after it.
            break;
        }

        transform.Find("MainContainer/NumLabel").GetComponent<UILabel>().text  = Config.instance.GetTextById(48802);


    }

    void GetFirstRecharge(object obj)
    {
        bool isGot = (bool)obj;
        IsGetServerData = true;
        IsGetFristData = isGot;
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        //注册监听服务器返回确认第一次充值已领奖
        CSystemEventManager.AddEventListener<bool>(ESystemEventType.JL_FirstRecharge, UpdateData);
        CSystemEventManager.AddListener(ESystemEventType.JL_GetFirstRecharge, GetFirstRecharge);
        // 获取首充是否领取状态
        MonoSingleton<JL_SignInDataManage>.instance.ROOTSYSTEM_CS_FIRST_RECHARGE_INFO();
        //按钮状态刷新控制
        Btn = transform.Find("MainContainer/BtnConfirm");
        // The label is chosen once per open: one text when CumulativeDiamond is above 0, another
        // when it is 0 or less.
        Btn.Find("BtnName").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.CumulativeDiamond > 0 ? Config.instance.GetTextById(48553) : Config.instance.GetTextById(48592);
        UIEventListener.Get(Btn.gameObject).onClick = (o) =>
        {
            // Checks run in order: with no diamonds the VIP panel opens; without the claim state
            // yet a tip shows; otherwise the claim is sent if not already awarded, else a popup
            // shows.
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.CumulativeDiamond <= 0)
            {
                UIManager.Instance().OpenWindow(WinID.JL_VIPPanal);
                return;
            }
            if (!MonoSingleton<JL_SignInDataManage>.instance.IsGetData)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40170), 3f);
                return;
            }

            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.CumulativeDiamond > 0 && !MonoSingleton<JL_SignInDataManage>.instance.isGetAward)
            {
                MonoSingleton<JL_SignInDataManage>.instance.ROOTSYSTEM_CS_FETCH_FIRST_REWARD(InputId);
            }
            else
            {
                UITipManager.Instance().ShowPopupsById(3126);
            }
            
        };
    }

    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.JL_FirstRecharge, UpdateData);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_GetFirstRecharge, GetFirstRecharge);
    }

    /// <summary>
    /// 获取完后刷新界面按钮及红点信息
    /// </summary>
    void UpdateData(bool IsSucceed)
    {
        // A false result leaves the window open with no message.
        if (IsSucceed)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40171), 3f);
            UIManager.Instance().CloseWindow(WinID.FirstChargePanel);
        }
    }
}
