/*
 * Shows one soldier's portrait, stats and skills. Depending on whether the soldier is already
 * owned, it also shows either the soldier's onward evolutions or the requirements and costs to
 * evolve into it from a parent soldier. OnOpen stores the parent and target soldier IDs in fields,
 * then runs three fillers that each look the target up in ShiBingData on their own. For an unowned
 * target, the evolve button checks the parent level and bag counts gathered during filling, sends
 * a RequestEvolveSoldier and closes the panel; the reply updates soldier data and opens the result
 * window. Surplus grid slots are hidden by moving them out to the grid's parent and are kept in
 * parking lists so the next fill can restore them.
 */
using System.Collections.Generic;
using UnityEngine;
using HeroEraProto;
using Sellelio.Unity.Net.Client;

/// <summary>
/// 士兵进化/界面
/// </summary>
public class RoleInfoPanel : UIWin
{
    int NowParentID = 0;     //被进化前的父节点ID
    int NowEvolutionID = 0;   //当前士兵ID
    /// <summary>
    /// Level prefix placed before the level number in the name label; it is read by the field
    /// initializer, so at construction rather than in OnInit.
    /// </summary>
    string LEVE_MARK = Config.instance.GetTextById(4048);
    List<Transform> ParkedEvolve = new List<Transform>();   //移出进化列表的子节点
    List<Transform> ParkedCost = new List<Transform>();     //移出消耗列表的子节点

    /// <summary>
    /// Puts every parked slot back under grid and empties the list, so a refill starts from the
    /// full set of slots. Restored slots are appended after those still in the grid, so slot order
    /// can change between fills.
    /// </summary>
    private void RestoreParked(List<Transform> parked, Transform grid)
    {
        for (int i = 0; i < parked.Count; i++)
            parked[i].parent = grid;
        parked.Clear();
    }

    protected override void OnInit()
    {
        base.OnInit();
        transform.Find("MainContainer/BoxRight/Property/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48498);
        transform.Find("MainContainer/BoxRight/Evolution/BtnEvo/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48420);
        transform.Find("MainContainer/BoxRight/DESC/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48497);
        //返回
        UIEventListener.Get(transform.Find("BtnBack").gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.RoleInfoPanel);
        };
        transform.Find("MainContainer/BoxRight/Evolution/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48677);
        // The currency bar is built once per panel instance in OnInit, not on each open, and lists
        // gold, diamond and equip currency.
        GameObject CurrencyLayerPrefab = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> CurrencyData = new List<CurrencyData>();
        CurrencyData.Add(new CurrencyData(CurrencyType.Gold));
        CurrencyData.Add(new CurrencyData(CurrencyType.Diamond));
        CurrencyData.Add(new CurrencyData(CurrencyType.EquipCurrency));
        GameObject CurrencyLayerObj = Instantiate(CurrencyLayerPrefab) as GameObject;
        CurrencyLayerObj.transform.SetParent(this.transform, false);
        CurrencyLayerObj.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48678), CurrencyData);
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        // args[0] must be the parent (source) soldier ID and args[1] the target ID, both boxed
        // ints; a missing or differently typed argument throws here before anything is drawn.
        NowParentID = (int)args[0];
        NowEvolutionID = (int)args[1];
        InitPanal();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Raised on every close, whether or not an evolution request was sent.
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    /// <summary>
    /// The three fillers are independent; each looks NowEvolutionID up again and does nothing for
    /// an unknown ID, with only SetArmInfo logging it.
    /// </summary>
    private void InitPanal()
    {
        SetArmInfo();
        SetSoldierSkill();
        SetEvolutionInfo();
    }

    /// <summary>
    /// 设置兵种基本信息
    /// </summary>
    private void SetArmInfo()
    {
        BaseSoldier SoldierData = null;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(NowEvolutionID, out SoldierData))
        {
            Transform T = transform.Find("MainContainer/BoxLeft/LayerSoldier");
            Transform TempT = T.Find("RoleInfo");
            // The name is bold and colored by quality; a level of 5 gives the name, two spaces,
            // LEVE_MARK, then 5.
            TempT.Find("Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(SoldierData.ShiBing_Quality, SoldierData.ShiBing_Name + "  " + LEVE_MARK + SoldierData.ShiBing_Lv) + "[/b]";
            TempT.Find("Series").GetComponent<UISprite>().spriteName = "IconBingXi_" + SoldierData.ShiBing_Series;
            TempT.Find("Power").GetComponent<UILabel>().text = SoldierData.ShiBing_FightATT.ToString();
            T.Find("RolePainting/RoleTexture").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + SoldierData.ShiBing_Icon) as Texture;
            T.Find("RolePainting/PaintingBG1").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/BG_RolePainting_" + SoldierData.ShiBing_Quality) as Texture;
            T.Find("RolePainting/PaintingBG3").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/BG_RolePaintingL_" + SoldierData.ShiBing_Quality) as Texture;
            // Reset on every fill because the portrait click handler below dims it while the
            // property panel is open.
            T.Find("RolePainting").GetComponent<UISprite>().alpha = 255f;
            //属性展示
            TempT = T.Find("Property/Grid");
            // The left property panel is filled now but starts hidden; only a portrait click shows
            // it.
            SetProperty(TempT, SoldierData);
            TempT = T.Find("Property");
            TempT.gameObject.SetActive(false);
            //注册兵人点击事件
            UIEventListener.Get(T.Find("RolePainting/RoleTexture").gameObject).onClick = delegate(GameObject obj)
            {
                // Only soldiers with ShiBing_IsGet of 0 or less react. The click toggles the
                // property panel and drops the portrait alpha while the panel is shown. TempT here
                // is Property, the last value assigned before the handler was created.
                if (SoldierData.ShiBing_IsGet <= 0)
                {
                    TempT.gameObject.SetActive(!TempT.gameObject.activeSelf);
                    T.Find("RolePainting").GetComponent<UISprite>().alpha = TempT.gameObject.activeSelf ? 0.0784313753f : 255;
                }
            };
        }
        else
        {
            Logger.LogError("士兵进化界面，不存在士兵ID:" + NowEvolutionID);
        }
    }

    private void SetProperty(Transform T, BaseSoldier SoldierData)
    {
        // NowTempNum is never changed from 0, so every numplus label below is set to an empty
        // string.
        int NowTempNum = 0;
        //属性
        T.Find("ATT/num").GetComponent<UILabel>().text = SoldierData.ShiBing_ATT.ToString();
        T.Find("ATT/numplus").GetComponent<UILabel>().text = NowTempNum > 0 ? "+" + NowTempNum : string.Empty;
        T.Find("DEF/num").GetComponent<UILabel>().text = SoldierData.ShiBing_DEF.ToString();
        T.Find("DEF/numplus").GetComponent<UILabel>().text = NowTempNum > 0 ? "+" + NowTempNum : string.Empty; ;
        T.Find("HP/num").GetComponent<UILabel>().text = SoldierData.ShiBing_HP.ToString();
        T.Find("HP/numplus").GetComponent<UILabel>().text = NowTempNum > 0 ? "+" + NowTempNum : string.Empty;
        // Damage bonus and damage reduction are scaled by 100 and shown as percentages; 0.25 shows
        // as 25%.
        T.Find("DMG/num").GetComponent<UILabel>().text = SoldierData.GetAllAttADD *100 + "%";
        T.Find("DMG/numplus").GetComponent<UILabel>().text = NowTempNum > 0 ? "+" + NowTempNum : string.Empty;
        T.Find("ATTplus/num").GetComponent<UILabel>().text = SoldierData.ShiBing_ATT_Growth.ToString();
        T.Find("ATTplus/numplus").GetComponent<UILabel>().text = NowTempNum > 0 ? "+" + NowTempNum : string.Empty;
        T.Find("DEFplus/num").GetComponent<UILabel>().text = SoldierData.ShiBing_DEF_Growth.ToString();
        T.Find("DEFplus/numplus").GetComponent<UILabel>().text = NowTempNum > 0 ? "+" + NowTempNum : string.Empty;
        T.Find("HPplus/num").GetComponent<UILabel>().text = SoldierData.ShiBing_HP_Growth.ToString();
        T.Find("HPplus/numplus").GetComponent<UILabel>().text = NowTempNum > 0 ? "+" + NowTempNum : string.Empty;
        T.Find("DMGRE/num").GetComponent<UILabel>().text = SoldierData.GetAllAttDEL * 100 + "%";
        T.Find("DMGRE/numplus").GetComponent<UILabel>().text = NowTempNum > 0 ? "+" + NowTempNum : string.Empty;
    }

    /// <summary>
    /// 设置技能列表
    /// </summary>
    private void SetSoldierSkill()
    {
        BaseSoldier SoldierData = null;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(NowEvolutionID, out SoldierData))
        {
            Transform T = transform.Find("MainContainer/BoxLeft/Skill/SkillList");
            Dictionary<int, Property> TempData = Config.instance.GetTable(Config.Table.skill_array);
            // Background sprite names indexed by child index, so SkillList may hold at most four
            // children or the lookup below throws.
            string[] BingZhong = { "BingYing_XinXi_BingXi", "BingYing_XinXi_BingZhen", "BingYing_XinXi_FenZhi", "JiangJunYing_XinXi_WuJi" };
            for (int i = 0; i < T.childCount; i++)
            {
                Transform TempT = T.GetChild(i);
                TempT.GetComponent<UISprite>().spriteName = BingZhong[i];
                // Every slot starts with its collider disabled and its icon hidden; only a slot
                // whose skill is found gets them back, along with a click handler.
                TempT.GetComponent<BoxCollider>().enabled = false;
                TempT.Find("SkillIcon").gameObject.SetActive(false);
                if (i == 0)
                {
                    //战斗技能
                    Property temp = null;
                    // Slot 0 shows the battle skill from skill_array. Slots 1 and up map to
                    // ShiBingOwnSkilllList[i - 1], so child 2 shows list entry 1.
                    if (TempData.TryGetValue(SoldierData.BattileSkillID, out temp))
                    {
                        TempT.Find("SkillIcon").GetComponent<UISprite>().spriteName = temp.GetProperty<string>(PID.Icon, "Null");
                        TempT.Find("SkillName").GetComponent<UILabel>().text = temp.GetProperty<string>(PID.Name, "Null");
                        TempT.GetComponent<BoxCollider>().enabled = true;
                        TempT.Find("SkillIcon").gameObject.SetActive(true);
                        TempT.Find("SkillName").gameObject.SetActive(true);
                        // The handler captures this slot's row and opens SkillTipsPanel with its
                        // icon, name and description, using "Null" for any missing field.
                        UIEventListener.Get(TempT.gameObject).onClick = delegate(GameObject obj)
                        {
                            UIManager.Instance().OpenWindow(WinID.SkillTipsPanel, null, temp.GetProperty<string>(PID.Icon, "Null"), temp.GetProperty<string>(PID.Name, "Null"), temp.GetProperty<string>(PID.Descriptor, "Null"));
                        };
                    }
                    else
                    {
                        TempT.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                    }
                }
                else
                {
                    // A slot past the end of the own-skill list, a skill ID of 0 and an ID missing
                    // from the skill table all show fallback text 4129 with no icon.
                    if (i - 1 < SoldierData.ShiBingOwnSkilllList.Length)
                    {
                        int SkillID = SoldierData.ShiBingOwnSkilllList[i - 1];
                        if (SkillID == 0)
                        {
                            //未装备被动技能
                            TempT.Find("SkillIcon").gameObject.SetActive(false);
                            TempT.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                        }
                        else
                        {
                            Property temp = Config.instance.GetRow(Config.Table.skill, SkillID, 1);
                            if (temp != null)
                            {
                                TempT.Find("SkillIcon").GetComponent<UISprite>().spriteName = temp.GetProperty<string>(PID.Icon, "Null");
                                TempT.Find("SkillName").GetComponent<UILabel>().text = temp.GetProperty<string>(PID.Name, "Null");
                                TempT.GetComponent<BoxCollider>().enabled = true;
                                TempT.Find("SkillIcon").gameObject.SetActive(true);
                                TempT.Find("SkillName").gameObject.SetActive(true);
                                UIEventListener.Get(TempT.gameObject).onClick = delegate(GameObject obj)
                                {
                                    UIManager.Instance().OpenWindow(WinID.SkillTipsPanel, null, temp.GetProperty<string>(PID.Icon, "Null"), temp.GetProperty<string>(PID.Name, "Null"), temp.GetProperty<string>(PID.Descriptor, "Null"));
                                };
                            }
                            else
                            {
                                TempT.Find("SkillIcon").gameObject.SetActive(false);
                                TempT.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                            }
                        }
                    }
                    else
                    {
                        //未装备被动技能
                        TempT.Find("SkillIcon").gameObject.SetActive(false);
                        TempT.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 设置兵进化的界面
    /// </summary>
    private void SetEvolutionInfo()
    {
        // Cleared by any unmet requirement found in the unowned branch. The evolve button closure
        // reads this variable on click, so it sees the result of all checks.
        bool IsCanEvolution = true;
        BaseSoldier SoldierData = null;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(NowEvolutionID, out SoldierData))
        {
            Transform T = transform.Find("MainContainer/BoxRight");
            Transform TempT = T.Find("DESC");
            TempT.Find("Content").GetComponent<UILabel>().text = SoldierData.ShiBing_Description;
            // An owned soldier (ShiBing_IsGet 1 or more) shows its stats and onward evolutions;
            // otherwise the requirements to evolve into it are shown.
            if (SoldierData.ShiBing_IsGet >= 1)
            {
                //已经解锁为可以查看属性及已解锁得进化界面
                Transform TempPropertyT = T.Find("Property/Property/Grid");
                TempPropertyT.Find("ATT/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5047);
                TempPropertyT.Find("DEF/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5049);
                TempPropertyT.Find("HP/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5051);
                TempPropertyT.Find("DMG/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5055);
                TempPropertyT.Find("ATTplus/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5048);
                TempPropertyT.Find("DEFplus/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5050);
                TempPropertyT.Find("HPplus/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5052);
                TempPropertyT.Find("DMGRE/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5056);
                T.Find("Evolution").gameObject.SetActive(false);
                T.Find("Property").gameObject.SetActive(true);
                T.Find("NextEvo").gameObject.SetActive(true);
                SetProperty(TempPropertyT, SoldierData);
                TempT = T.Find("NextEvo/EvoList");
                T.Find("NextEvo/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48678);
                BaseSoldier NextSoldierData = null;
                // Looks NowEvolutionID up again, so the list shown is the current soldier's own
                // ShiBing_Evolve_List.
                if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(NowEvolutionID, out NextSoldierData))
                {
                    UIGrid NextGrid = TempT.GetComponent<UIGrid>();
                    // Slots parked by the previous fill are returned first, so every open starts
                    // from all slots.
                    RestoreParked(ParkedEvolve, TempT);
                    // Runs backwards because moving a slot out of the grid shifts only higher
                    // indices, which were already visited. For example, 4 slots and a 2-entry list
                    // park slots 3 and 2 and fill slots 1 and 0.
                    for (int i = TempT.childCount - 1; i >= 0; i--)
                    {
                        if (i < NextSoldierData.ShiBing_Evolve_List.Length)
                        {
                            //属性进化展示：直接后续节点
                            BaseSoldier TempNextEvolute = null;
                            if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(NextSoldierData.ShiBing_Evolve_List[i], out TempNextEvolute))
                            {

                                TempT.GetChild(i).gameObject.SetActive(true);
                                TempT.GetChild(i).parent = NextGrid.transform;
                                TempT.GetChild(i).Find("Icon/Border").GetComponent<UISprite>().spriteName = "DK_WuPin_" + TempNextEvolute.ShiBing_Quality;
                                TempT.GetChild(i).Find("Icon").GetComponent<UISprite>().spriteName = TempNextEvolute.ShiBing_Icon;
                                UILabel TempNameLable = TempT.GetChild(i).Find("Icon/Name").GetComponent<UILabel>();
                                TempNameLable.text = TempNextEvolute.ShiBing_Name;
                                TempNameLable.color = Color.white;
                                // The name turns red for an evolution the player does not yet own.
                                if (TempNextEvolute.ShiBing_IsGet <= 0)
                                    TempNameLable.color = Color.red;
                            }
                            else
                            {
                                // Evolve IDs missing from ShiBingData hide and park their slot,
                                // the same as surplus slots.
                                TempT.GetChild(i).gameObject.SetActive(false);
                                ParkedEvolve.Add(TempT.GetChild(i));
                                TempT.GetChild(i).parent = NextGrid.transform.parent;
                            }
                        }
                        else
                        {
                            TempT.GetChild(i).gameObject.SetActive(false);
                            ParkedEvolve.Add(TempT.GetChild(i));
                            TempT.GetChild(i).parent = NextGrid.transform.parent;
                        }
                    }
                    NextGrid.Reposition();
                }
                else
                {
                    for (int i = 0; i < TempT.childCount; i++)
                    {
                        TempT.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                //未解锁得进化界面，进化详细
                T.Find("Evolution").gameObject.SetActive(true);
                T.Find("Property").gameObject.SetActive(false);
                T.Find("NextEvo").gameObject.SetActive(false);
                // The target's soldier row gives the evolve row ID through PID.Evolve. That row
                // holds the Condition and Goods lists of int pairs plus the gold and rune costs.
                Property TempSoldierData = Config.instance.GetRow(Config.Table.soldier, NowEvolutionID);   //本节点数据
                Property TempSoldierEvolveData = Config.instance.GetRow(Config.Table.soldier_evolve, TempSoldierData.GetProperty<int>(PID.Evolve, 0));   //学习技能的节点
                List<int[]> TempConditionData = TempSoldierEvolveData.GetProperty<List<int[]>>(PID.Condition); //进化条件
                try
                {
                    // Indexing throws if NowParentID is unknown, and the catch below logs it. Any
                    // other exception in this block, such as too few cost slots, ends in the same
                    // log line and leaves the rest of the section unfilled.
                    BaseSoldier ParentSoldier = MonoSingleton<ShiBingDataManage>.instance.ShiBingData[NowParentID];
                    TempT = T.Find("Evolution/PreRequire/Lable1");
                    // Suffix text 5127 is appended except when the language is English.
                    TempT.Find("Title").GetComponent<UILabel>().text = ParentSoldier.ShiBing_Name + (Main.instance.Language_Type == LanguageType.英文 ? string.Empty : Config.instance.GetTextById(5127));
                    TempT.Find("Icon").GetComponent<UISprite>().spriteName = ParentSoldier.ShiBing_Icon;
                    TempT.Find("Bottom").GetComponent<UISprite>().spriteName = "DK_WuPin_" + ParentSoldier.ShiBing_Quality;
                    // Condition[0][1] is the required parent level; a parent at level 8 with 10
                    // required shows (8/10) in red and blocks evolution.
                    TempT.GetComponent<UILabel>().text = "(" + ParentSoldier.ShiBing_Lv + "/" + TempConditionData[0][1] + ")";
                    TempT.GetComponent<UILabel>().color = Color.green;
                    if (ParentSoldier.ShiBing_Lv < TempConditionData[0][1])
                    {
                        TempT.GetComponent<UILabel>().color = Color.red;
                        IsCanEvolution = false;
                    }
                    List<int[]> TempGoalsData = TempSoldierEvolveData.GetProperty<List<int[]>>(PID.Goods);
                    TempT = T.Find("Evolution/Cost/Arms");
                    // Num works out to TempGoalsData.Count, since childCount minus (childCount
                    // minus count) is count.
                    int Num = TempT.childCount - TempGoalsData.Count;
                    Num = TempT.childCount - Num;
                    UIGrid TempG = TempT.GetComponent<UIGrid>();
                    RestoreParked(ParkedCost, TempT);
                    // Keeps the first Num slots in the grid and parks the rest, iterating
                    // backwards so removals do not shift slots still to be visited. The grid needs
                    // at least as many slots as goods entries.
                    for (int i = TempT.childCount - 1; i >= 0; i--)
                    {
                        if (i < Num)
                        {
                            TempT.GetChild(i).gameObject.SetActive(true);
                            TempT.GetChild(i).parent = TempG.transform;
                        }
                        else
                        {
                            TempT.GetChild(i).gameObject.SetActive(false);
                            ParkedCost.Add(TempT.GetChild(i));
                            TempT.GetChild(i).parent = TempG.transform.parent;
                        }
                    }
                    TempG.Reposition();
                    // childIndex advances only for goods found in config, so filled slots stay
                    // packed from the front; an unknown goods ID shows a tip instead.
                    int childIndex = 0;
                    for (int i = 0; i < TempGoalsData.Count; i++)
                    {
                        int GoodsID = TempGoalsData[i][0];
                        int targetNum = TempGoalsData[i][1];
                        Property NowT = Config.instance.GetTabelInID(GoodsID);
                        if (NowT != null)
                        {
                            TempT.GetChild(childIndex).GetComponent<UISprite>().spriteName = "DK_WuPin_" + NowT.GetProperty<int>(PID.Quality, 1);
                            TempT.GetChild(childIndex).transform.Find("Icon").GetComponent<UISprite>().spriteName = NowT.GetProperty<string>(PID.Icon, "null");
                            int Count = MonoSingleton<BagDataManager>.instance.GetPropNum(GoodsID);
                            UILabel lNum = TempT.GetChild(childIndex).transform.Find("Num").GetComponent<UILabel>();
                            lNum.text = Count + "/" + targetNum;
                            lNum.color = Color.white;
                            // A bag count below the target, such as 3 of 5, shows 3/5 in red and
                            // blocks evolution.
                            if (Count < targetNum)
                            {
                                lNum.color = Color.red;
                                IsCanEvolution = false;
                            }
                            // GoodsID and targetNum are loop locals, so each slot's handler opens
                            // details for its own item.
                            UIEventListener.Get(TempT.GetChild(childIndex).gameObject).onClick = delegate(GameObject obj)
                            {
                                UIManager.Instance().OpenWindow(WinID.Detail, null, GoodsID, new ItemEntity(GoodsID), targetNum);
                            };
                            childIndex++;
                        }
                        else
                        {
                            UITipManager.Instance().ShowTip("ID为" + GoodsID + "的表加载失败！");
                        }
                    }
                    TempT = T.Find("Evolution/Cost/Currency");
                    // Gold and rune costs are only displayed; they never change IsCanEvolution.
                    TempT.Find("Gold").GetComponent<UILabel>().text = TempSoldierEvolveData.GetProperty<int>(PID.Gold, 0) + string.Empty;
                    TempT.Find("Gem").GetComponent<UILabel>().text = TempSoldierEvolveData.GetProperty<int>(PID.Rune, 0) + string.Empty;
                    TempT = T.Find("Evolution/BtnEvo");
                    UIEventListener.Get(TempT.gameObject).onClick = delegate(GameObject obj)
                    {
                        // The request carries the soldier type, the source (parent) ID and the
                        // goal ID, with SoldierEvolveSucceed passed as the reply callback; the
                        // panel closes right after sending.
                        if (IsCanEvolution)
                        {
                            //向服务器发送请求==
                            RequestEvolveSoldier CSInfo = new RequestEvolveSoldier();
                            CSInfo.soldier_type = SoldierData.ShiBing_Typ;//兵总类型
                            CSInfo.soldier_sourceid = NowParentID;//源士兵ID
                            CSInfo.soldier_goalid = NowEvolutionID;//目标进化士兵ID
                            MonoSingleton<NetworkManager>.Instance().SendMessage<RequestEvolveSoldier>(CSInfo,
                            37,
                            5, SoldierEvolveSucceed);
                            //结束面板
                            UIManager.Instance().CloseWindow(ID);
                        }
                        else
                        {
                            // Tip 40210 is shown when any check above has failed.
                            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40210));
                        }
                    };
                }
                catch
                {
                    Logger.LogError("父节点数据读取错误ID:" + NowParentID);
                }
            }
        }
    }

    /// <summary>
    /// 士兵进化成功
    /// </summary>
    /// <param name="data"></param>
    private void SoldierEvolveSucceed(ProtobufCommand data)
    {
        Logger.Log("播放进化成功特效！");
        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(37159));
        // Soldier data is updated from the reply before the result window opens. It receives the
        // parent and target IDs still held in the fields after this panel closed.
        MonoSingleton<ShiBingDataManage>.Instance().GetOneSoldier(data);
        Main.instance.PlaySound(129);
        UIManager.Instance().OpenWindow(WinID.SoliderEvolvePanel, null, NowParentID, NowEvolutionID);
    }
}
