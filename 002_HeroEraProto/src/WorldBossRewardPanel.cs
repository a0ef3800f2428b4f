/*
 * Shows a reward list for one of three cases chosen by args[0]. Case 1 shows the next world boss
 * award and lets the player request it, case 2 lists the granted awards for the boss level in
 * args[1], and case 3 lists a union dungeon kill reward from the result message in args[1]. Each
 * case sets the title, content and button text, clones the hidden ItemGrid template into the
 * Rewards grid once per reward, and assigns the receive button's click handler. The grid is laid
 * out 0.1 s after opening, and closing clears the cells and fires refresh events.
 */
using UnityEngine;

public class WorldBossRewardPanel : UIWin
{
    /// <summary>
    /// Rewards grid; it is set on each OnOpen and used later by AA and OnClose.
    /// </summary>
    private UIGrid _Grid;

    protected override void OnInit()
    {
        base.OnInit();

        UIEventListener.Get(transform.Find("ColseButton").gameObject).onClick = (Obj) =>
        {
            UIManager.Instance().CloseWindow(WinID.WorldBossRewardPanel);
        };
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        int Type = (int)args[0];

        Transform BGItemGrid = transform.Find("BG/ItemGrid");
        // ItemGrid is the template; it stays inactive, and only its clones are shown.
        BGItemGrid.gameObject.SetActive(false);

        _Grid = transform.Find("BG/Rewards").GetComponent<UIGrid>();
        Transform Grid = _Grid.transform;
        // Clears cells left over from the previous open. Destroy takes effect at the end of the
        // frame, so childCount does not shrink during this loop and indexing by i reaches every
        // old child.
        for (int i = 0; i < Grid.childCount; i++)
        {
            Destroy(Grid.GetChild(i).gameObject);
        }

        UILabel Content = transform.Find("BG/Content").GetComponent<UILabel>();
        UILabel ButtonText = transform.Find("BG/ReceiveButton/Label").GetComponent<UILabel>();
        UILabel Title = transform.Find("BG/Title").GetComponent<UILabel>();

        switch (Type)
        {
            case 1:
                #region
                // Reads WorldBoss row Award_Index + 1, the level whose award is offered next.
                var item1 = Config.instance.GetRow(Config.Table.WorldBoss, MonoSingleton<WordBoosDataManage>.instance.Award_Index + 1);
                if (item1 != null)
                {
                    string Name = string.Empty;
                    int bossid = item1.GetProperty<int>(PID.BossID);

                    var item2 = Config.instance.GetRow(Config.Table.monster, bossid);

                    if (item2 != null)
                    {
                        Name = item2.GetProperty<string>(PID.Name);
                    }
                    // An empty KisBossName is replaced by text 39216.
                    Content.text = string.Format(Config.instance.GetTextById(39208), (MonoSingleton<WordBoosDataManage>.instance.Award_Index + 1), Name, MonoSingleton<WordBoosDataManage>.instance.KisBossName == string.Empty ? Config.instance.GetTextById(39216) : MonoSingleton<WordBoosDataManage>.instance.KisBossName);
                    ButtonText.text = Config.instance.GetTextById(48553);
                    Title.text = Config.instance.GetTextById(39210);
                    // Each entry is {itemId, count}: element 0 selects the item and element 1 is
                    // the number shown.
                    var RewardArr = item1.GetProperty<System.Collections.Generic.List<int[]>>(PID.Join_Reward);

                    for (int i = 0; i < RewardArr.Count; i++)
                    {
                        Transform Grid1 = CreateGrid(BGItemGrid.gameObject, _Grid.transform);
                        var item3 = MonoSingleton<ShopDataManager>.instance.GetItemData(RewardArr[i][0]);
                        Grid1.GetComponent<UISprite>().spriteName = item3.ItemIcon;
                        Grid1.Find("Bottom").GetComponent<UISprite>().spriteName = item3.ItemBottom + item3.ItemQuality;
                        Grid1.Find("Num").GetComponent<UILabel>().text = RewardArr[i][1].ToString();
                    }
                    // The claim is rejected with popup 3136 unless Award_Index + 1 < Boss_Lev, the
                    // same test as CheckWorldBossPrompt.
                    UIEventListener.Get(transform.Find("BG/ReceiveButton").gameObject).onClick = (Obj) =>
                    {
                        if (MonoSingleton<WordBoosDataManage>.instance.Award_Index + 1 >= MonoSingleton<WordBoosDataManage>.instance.Boss_Lev)
                        {
                            UITipManager.Instance().ShowPopupsById(3136);
                            return;
                        }
                        MonoSingleton<WordBoosDataManage>.instance.WORLD_BOSS_CS_GET_BOSS_AWARD();
                    };
                }
                else
                {
                    Logger.LogError("领奖失败，LV:" + (MonoSingleton<WordBoosDataManage>.instance.Award_Index + 1));
                }
                #endregion
                break;
            case 2:
                // In case 2, args[1] must be the boss level as a boxed int.
                int BossLv = (int)args[1];

                var item4 = Config.instance.GetRow(Config.Table.WorldBoss, BossLv);

                if (item4 != null)
                {
                    string Name = string.Empty;
                    int bossid = item4.GetProperty<int>(PID.BossID);

                    var item5 = Config.instance.GetRow(Config.Table.monster, bossid);

                    // Texts and cells are filled only when both the boss row and the monster row
                    // exist; the close handler below is assigned in every case.
                    if (item5 != null)
                    {
                        Name = item5.GetProperty<string>(PID.Name);

                        Content.text = string.Format(Config.instance.GetTextById(39211), (BossLv), Name);
                        ButtonText.text = Config.instance.GetTextById(48545);
                        Title.text = Config.instance.GetTextById(39209);

                        // These cells come from AwardList in the data manager, not from the config
                        // row.
                        for (int i = 0; i < MonoSingleton<WordBoosDataManage>.instance.AwardList.Count; i++)
                        {
                            Transform Grid2 = CreateGrid(BGItemGrid.gameObject, _Grid.transform);
                            var item6 = MonoSingleton<ShopDataManager>.instance.GetItemData(MonoSingleton<WordBoosDataManage>.instance.AwardList[i].item_id);
                            Grid2.GetComponent<UISprite>().spriteName = item6.ItemIcon;
                            Grid2.Find("Bottom").GetComponent<UISprite>().spriteName = item6.ItemBottom + item6.ItemQuality;
                            Grid2.Find("Num").GetComponent<UILabel>().text = MonoSingleton<WordBoosDataManage>.instance.AwardList[i].item_num.ToString();
                        }
                    }
                }
                UIEventListener.Get(transform.Find("BG/ReceiveButton").gameObject).onClick = (Obj) =>
                {
                    UIManager.Instance().CloseWindow(WinID.WorldBossRewardPanel);
                };
                break;
            case 3:
                // args[1] must be a RetAttFactionFBRezultMsg. fb_lev and boss_type are 1-based
                // indices into UnionLevelDataArr, so fb_lev 2 with boss_type 1 reads [1, 0].
                HeroEraProto.RetAttFactionFBRezultMsg msg = (HeroEraProto.RetAttFactionFBRezultMsg)args[1];

                var item7 = MonoSingleton<UnionDataManager>.instance.GetUnionLevelData((int)msg.fb_lev);

                if (item7 != null)
                {
                    Content.text = string.Format(Config.instance.GetTextById(4321), MonoSingleton<UnionDataManager>.instance.UnionLevelDataArr[msg.fb_lev - 1, msg.boss_type - 1].BossName);
                    ButtonText.text = Config.instance.GetTextById(48545);
                    Title.text = Config.instance.GetTextById(39209);
                    for (int i = 0; i < item7.Kill_Reward.Count; i++)
                    {
                        Transform Grid3 = CreateGrid(BGItemGrid.gameObject, _Grid.transform);
                        var item8 = MonoSingleton<ShopDataManager>.instance.GetItemData(item7.Kill_Reward[i][0]);
                        Grid3.GetComponent<UISprite>().spriteName = item8.ItemIcon;
                        Grid3.Find("Bottom").GetComponent<UISprite>().spriteName = item8.ItemBottom + item8.ItemQuality;
                        Grid3.Find("Num").GetComponent<UILabel>().text = item7.Kill_Reward[i][1].ToString();
                    }
                    UIEventListener.Get(transform.Find("BG/ReceiveButton").gameObject).onClick = (Obj) =>
                    {
                        UIManager.Instance().CloseWindow(WinID.WorldBossRewardPanel);
                    };
                }
                break;
            default:
                break;
        }

        // Delays Reposition by 0.1 s so that the Destroy calls above have taken effect and old
        // cells are not laid out. Because Invoke finds the method by name, renaming AA breaks this
        // call.
        this.Invoke("AA", 0.1f);
    }

    void AA()
    {
        _Grid.Reposition();
    }
    protected override void OnClose()
    {
        base.OnClose();

        // Lets an open WorldBossPanel recheck its prompt after a claim, then fires ShowPanel.
        CSystemEventManager.Trigger(ESystemEventType.UpdateWorldBossPrompt);
        CSystemEventManager.Trigger(ESystemEventType.ShowPanel);

        Transform Grid = _Grid.transform;
        for (int i = 0; i < Grid.childCount; i++)
        {
            Destroy(Grid.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Clones Obj under Parent and activates it. The scale is reset to 1 because assigning
    /// transform.parent keeps the world scale. Returns null when Obj is null, and the callers do
    /// not check for that.
    /// </summary>
    private Transform CreateGrid(GameObject Obj, Transform Parent)
    {
        if (Obj != null)
        {
            GameObject CellObj = Instantiate(Obj);
            CellObj.SetActive(true);
            CellObj.transform.parent = Parent;
            CellObj.transform.localScale = Vector3.one;

            return CellObj.transform;
        }
        return null;
    }
}
