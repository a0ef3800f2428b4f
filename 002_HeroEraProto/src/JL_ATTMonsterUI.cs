/*
 * Runs a window where the player picks up to three idle heroes to send against one monster from
 * the EventType_2 monster list. The selection lives in three places that the click handlers keep
 * in step: the NowPlayerNum count, the AtkMonsterPlayer list, and each hero's
 * Hero_IsSelectAtkMonster flag. Grid rows and the three slot buttons mirror that selection. Each
 * selection change recomputes a reward and time preview through SetAtkMonsterData. The attack
 * button commits the selection to the monster and then moves on to the next monster, or closes the
 * window. DelData clears the flags and the list, and it runs before closing or switching monsters.
 */
using System;
using System.Collections.Generic;
using DataManage;
using UnityEngine;

public class JL_ATTMonsterUI : UIWin
{
    private UILabel TipsLabel;
    /// <summary>
    /// The three slot transforms BG/Hero1 to BG/Hero3, looked up in OnInit.
    /// </summary>
    private Transform[] PlayerButton = new Transform[3];
    private Transform AttButton;
    /// <summary>
    /// The "SelectedHero/ATTBG" child of each slot, at the same index as PlayerButton. Its
    /// GameObject name is overwritten with the uID of the hero in that slot, so SetPlayerData can
    /// find the slot again when that hero is removed.
    /// </summary>
    private Transform[] ButtonName = new Transform[3];
    private Transform CloseButton;
    private MonsterUnit MonsterData;
    private UILabel EventLabel;
    private UILabel TimeLabel;
    private ValvaniaWrapContent WrapContent;
    /// <summary>
    /// Number of heroes currently selected. The grid click handler caps it at 3, and the preview
    /// time cut reads it.
    /// </summary>
    private int NowPlayerNum;
    /// <summary>
    /// Heroes shown in the scrolling grid, rebuilt by RefreshHeroData and sorted by Hero_FightATT,
    /// highest first.
    /// </summary>
    private List<HeroUnit> AddPlayerData = new List<HeroUnit>();
    /// <summary>
    /// Heroes chosen for the current monster; the attack button commits them.
    /// </summary>
    private List<HeroUnit> AtkMonsterPlayer = new List<HeroUnit>();
    private List<MonsterUnit> AllMonsterData = new List<MonsterUnit>();
    private Transform QuestionButton;
    /// <summary>
    /// The "uID" child of each pooled grid row, at the same index as the row's child index.
    /// SetGridData renames it to the shown hero's uID so a slot click can find that hero's row
    /// marker.
    /// </summary>
    private List<Transform> AllDataList = new List<Transform>();
    /// <summary>
    /// Base texts without suffixes. Every preview rebuild appends its bonus, penalty and time
    /// suffixes to these, so suffixes never pile up across clicks.
    /// </summary>
    private string EventLabelStr = string.Empty;
    private string TimeLabelStr = string.Empty;
    private UILabel BtnName;

    protected override void OnInit()
    {
        base.OnInit();
        base.transform.Find("BG/StaticObject/GeneralTitle").GetComponent<UILabel>().text = Config.instance.GetTextById(48698);
        base.transform.Find("BG/ScrollView/NoDataTips").GetComponent<UILabel>().text = Config.instance.GetTextById(4106);
        this.CloseButton = base.transform.Find("BG/StaticObject/ColseButton");
        // Calling DelData before closing makes sure no hero keeps Hero_IsSelectAtkMonster set
        // after the window goes away.
        UIEventListener.Get(this.CloseButton.gameObject).onClick = delegate (GameObject obj)
        {
            this.DelData();
            UIManager.Instance().CloseWindow(WinID.JL_ATTMonsterUI, null);
        };
        this.BtnName = base.transform.Find("BG/OpenGeneralButton/BtnName").GetComponent<UILabel>();
        this.BtnName.text = Config.instance.GetTextById(4037);
        this.TipsLabel = base.transform.Find("BG/TaskDESC").GetComponent<UILabel>();
        this.EventLabel = base.transform.Find("BG/RewardLabel").GetComponent<UILabel>();
        this.TimeLabel = base.transform.Find("BG/RequiredTimeLabel").GetComponent<UILabel>();
        this.WrapContent = base.transform.Find("BG/ScrollView/Grid").GetComponent<ValvaniaWrapContent>();
        // Caches one uID child per pooled row so AllDataList[i] belongs to the same row as
        // WrapContent child i.
        Transform transform = this.WrapContent.transform;
        for (int i = 0; i < transform.childCount; i++)
        {
            this.AllDataList.Add(transform.GetChild(i).Find("uID"));
        }
        this.AttButton = base.transform.Find("BG/StaticObject/ATTButton");
        this.AttButton.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48397);
        UIEventListener.Get(this.AttButton.gameObject).onClick = delegate (GameObject obj)
        {
            // Committing needs at least one selected hero; with none, tip 40181 is shown instead.
            if (this.NowPlayerNum > 0)
            {
                // The monster is locked and set to ReadyFight. It gets a PendantType_7 pendant and
                // loses its PendantType_1 pendant.
                this.MonsterData.IsLock = true;
                this.MonsterData.UnitBehaviorStatus = StatusManage.ReadyFight;
                this.MonsterData.PendantDataList.Add(new BasePendant(PendantType.PendantType_7, "JL_ATTShow", 1, this.MonsterData));
                this.MonsterData.DelPendData(PendantType.PendantType_1, this.MonsterData.uID);
                for (int j = 0; j < this.AtkMonsterPlayer.Count; j++)
                {
                    HeroUnit heroUnit = this.AtkMonsterPlayer[j];
                    this.MonsterData.HeroDataList.Add(heroUnit);
                    // A hero that already has a MonsterData target, or is InBuild, only gets this
                    // monster queued in MonsterDataList. Any other hero takes it as its direct
                    // target and switches to ReadyFight, and a ReadyInBuild hero first calls
                    // SetBuildNum.
                    if (!(heroUnit.MonsterData == null) || heroUnit.UnitBehaviorStatus == StatusManage.InBuild)
                    {
                        heroUnit.MonsterDataList.Add(this.MonsterData);
                    }
                    else
                    {
                        if (heroUnit.UnitBehaviorStatus == StatusManage.ReadyInBuild)
                        {
                            heroUnit.SetBuildNum();
                        }
                        heroUnit.MonsterData = this.MonsterData;
                        heroUnit.UnitBehaviorStatus = StatusManage.ReadyFight;
                    }
                    this.MonsterData.PendantDataList.Add(new BasePendant(PendantType.PendantType_7, "JL_ATTShow", 1, heroUnit));
                    // The flag is cleared and the hero locked, so the hero drops out of the next
                    // RefreshHeroData, which skips locked units.
                    heroUnit.HeroData.Hero_IsSelectAtkMonster = false;
                    heroUnit.IsLock = true;
                }
                // Flags were already cleared in the loop, so the list is simply emptied instead of
                // going through DelData.
                this.AtkMonsterPlayer.Clear();
                this.AllMonsterData = RoleUnitDataManage.instance.GetAllMonsterByType(DataManage.MonterEventType.EventType_2, false);
                // With no monsters left the window closes. Otherwise the first monster becomes
                // current and UpdatePanal resets the count and slots for it.
                if (this.AllMonsterData.Count <= 0)
                {
                    UIManager.Instance().CloseWindow(WinID.JL_ATTMonsterUI, null);
                    return;
                }
                this.MonsterData = this.AllMonsterData[0];
                this.UpdateMonsterList();
                this.UpdatePanal(this.MonsterData);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40181), 3f, 0);
            }
        };
        this.QuestionButton = base.transform.Find("BG/QuestionButton");

        // Opens the question panel with 38400 as its only argument.
        UIEventListener.Get(this.QuestionButton.gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, new object[]
            {
                38400
            });
        };

        // After opening the patrol panel, the selection is dropped and the panel is rebuilt for
        // the same monster. This resets the slots, the count and the hero list.
        UIEventListener.Get(base.transform.Find("BG/OpenGeneralButton").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.PatrolPanel, null, new object[0]);
            this.DelData();
            this.UpdatePanal(this.MonsterData);
        };
        for (int i = 0; i < this.PlayerButton.Length; i++)
        {
            this.PlayerButton[i] = base.transform.Find("BG/Hero" + (i + 1));
            this.ButtonName[i] = this.PlayerButton[i].Find("SelectedHero/ATTBG");
        }
    }
    protected override void OnOpen(object[] args)
    {
        // args[0] must be a MonsterUnit, or the cast throws. AllMonsterData is loaded first so
        // UpdateMonsterList can highlight the passed monster.
        base.OnOpen(args);
        this.AllMonsterData = RoleUnitDataManage.instance.GetAllMonsterByType(DataManage.MonterEventType.EventType_2, false);
        this.MonsterData = (MonsterUnit)args[0];
        this.UpdateMonsterList();
        this.UpdatePanal(this.MonsterData);
        CSystemEventManager.AddEventListener(ESystemEventType.AddMonsterTwo, new CSystemEventManager.EventCallBack(this.ReshData));
    }
    protected override void OnClose()
    {
        base.OnClose();
        // A new delegate over the same instance and method compares equal to the one added in
        // OnOpen, so the removal matches it.
        CSystemEventManager.RemoveEventListener(ESystemEventType.AddMonsterTwo, new CSystemEventManager.EventCallBack(this.ReshData));
    }
    /// <summary>
    /// Runs on AddMonsterTwo. It refreshes the monster strip and the hero grid but keeps the
    /// current monster and its selection.
    /// </summary>
    private void ReshData()
    {
        this.AllMonsterData = RoleUnitDataManage.instance.GetAllMonsterByType(DataManage.MonterEventType.EventType_2, false);
        this.UpdateMonsterList();
        this.RefreshHeroData();
        this.WrapContent.Init(0, this.AddPlayerData.Count);
    }
    private void UpdateMonsterList()
    {
        // Each child of "AllMonster" is a pooled monster button. Children past
        // AllMonsterData.Count are hidden, and monsters past the child count are not shown.
        Transform transform = base.transform.Find("AllMonster");
        Transform transform2 = null;
        for (int i = 0; i < transform.childCount; i++)
        {
            transform2 = transform.GetChild(i);
            transform2.gameObject.SetActive(false);
            if (i < this.AllMonsterData.Count)
            {
                transform2.gameObject.SetActive(true);
                MonsterUnit data = this.AllMonsterData[i];
                transform2.Find("Select").gameObject.SetActive(this.MonsterData == data);
                if (data.MonsterEventData != null)
                {
                    transform2.Find("Name").GetComponent<UILabel>().text = data.MonsterEventData.GetProperty<string>(PID.Name);
                }
                if (data.MonsterData != null)
                {
                    Property data_ = Config.instance.GetRow(Config.Table.reward, data.MonsterData.GetProperty<int>(PID.Reward_certain));
                    if (data_ != null)
                    {
                        // The icon is the first item of the monster's Reward_certain reward row.
                        int id = data_.GetProperty<int[]>(PID.Goods_List)[0];
                        transform2.Find("Icon").GetComponent<UISprite>().spriteName = MonoSingleton<ShopDataManager>.instance.GetItemData(id).ItemIcon;
                    }
                }
                // Clicking a different monster drops the current selection before switching.
                // Clicking the current one does nothing.
                UIEventListener.Get(transform2.gameObject).onClick = delegate (GameObject btn)
                {
                    if (this.MonsterData != data)
                    {
                        this.DelData();
                        this.MonsterData = data;
                        this.UpdatePanal(data);
                        this.UpdateMonsterList();
                    }
                };
            }
        }
        this.SetGridPos();
    }
    /// <summary>
    /// Spreads the visible monster buttons 190 units apart, alternating right and left around the
    /// centre. It needs at least AllMonsterData.Count children, or GetChild throws.
    /// </summary>
    private void SetGridPos()
    {
        Transform transform = base.transform.Find("AllMonster");
        Transform transform2 = null;
        for (int i = 0; i < this.AllMonsterData.Count; i++)
        {
            transform2 = transform.GetChild(i);
            // Even count, for example 4: x = 95, -95, 285, -285, so the pair centre lies at 0.
            if (this.AllMonsterData.Count % 2 == 0)
            {
                if (i % 2 == 0)
                {
                    transform2.localPosition = new Vector3((float)(95 + i * 95), 0f, 0f);
                }
                else
                {
                    transform2.localPosition = new Vector3((float)(-(float)(i * 95)), 0f, 0f);
                }
            }
            else
            {
                // Odd count, for example 3: i=0 sits at 0, i=1 at (1+1)*95 = 190, and i=2 at -190.
                if (i % 2 != 0)
                {
                    transform2.localPosition = new Vector3((float)((i + 1) * 95), 0f, 0f);
                }
                else
                {
                    transform2.localPosition = new Vector3((float)(-(float)(i * 95)), 0f, 0f);
                }
                if (i == 0)
                {
                    transform2.localPosition = Vector3.zero;
                }
            }
        }
    }
    /// <summary>
    /// [0] is the first reward item id and [1] is its count, both from the reward row read in
    /// UpdatePanal. The bonus preview reads [1].
    /// </summary>
    private int[] TempDataArr = new int[2];
    private void UpdatePanal(MonsterUnit data)
    {
        // Fills the description, or shows a tip and closes the window when MonsterData is null.
        this.OpenWindow();
        // Any exception while reading the reward row or the event time closes the window, clears
        // the selection and logs an error. Examples are a missing row, an empty array or missing
        // event data.
        try
        {
            Property row = Config.instance.GetRow(Config.Table.reward, data.MonsterData.GetProperty<int>(PID.Reward_certain));
            this.TempDataArr[0] = row.GetProperty<int[]>(PID.Goods_List)[0];
            this.TempDataArr[1] = row.GetProperty<int[]>(PID.Number)[0];
            
            // Text 4035 takes the reward item name and count. Text 4036 takes the monster's time,
            // which defaults to 30.
            this.EventLabelStr = string.Format(Config.instance.GetTextById(4035), Config.instance.GetTabelInID(this.TempDataArr[0]).GetProperty<string>(PID.Name, string.Empty), this.TempDataArr[1]);
            this.EventLabel.text = this.EventLabelStr;
            this.TimeLabelStr = string.Format(Config.instance.GetTextById(4036), data.MonsterEventData.GetProperty<float>(PID.Time, 30f));
            this.TimeLabel.text = this.TimeLabelStr;
        }
        catch
        {
            UIManager.Instance().CloseWindow(WinID.JL_ATTMonsterUI, null);
            this.DelData();
            Logger.LogError("奖励表数据错误~！");
            return;
        }
        // Slots and the count start empty. The previous monster's AtkMonsterPlayer is expected to
        // be cleared by the caller.
        this.NowPlayerNum = 0;
        for (int i = 0; i < this.PlayerButton.Length; i++)
        {
            this.PlayerButton[i].Find("SelectedHero").gameObject.SetActive(false);
            this.PlayerButton[i].Find("No").gameObject.SetActive(true);
        }
        this.WrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem);
        this.RefreshHeroData();
        // NoDataTips shows when no unlocked, unremoved hero is available.
        base.transform.Find("BG/ScrollView/NoDataTips").gameObject.SetActive(this.AddPlayerData.Count <= 0);
        // The negated CompareTo sorts in descending order. For example, 500 against 300 gives -1,
        // so 500 comes first. A null HeroData on either side counts as equal.
        this.AddPlayerData.Sort(delegate (HeroUnit data_a, HeroUnit data_b)
        {
            JL_Hero hero = data_a.HeroData;
            JL_Hero hero2 = data_b.HeroData;
            if (hero == null || hero2 == null)
            {
                return 0;
            }
            int val = hero.Hero_FightATT;
            if (val.CompareTo(hero2.Hero_FightATT) != 0)
            {
                return -hero.Hero_FightATT.CompareTo(hero2.Hero_FightATT);
            }
            return 0;
        });
        this.WrapContent.Init(0, this.AddPlayerData.Count);
        // Repaints the visible rows through OnInitializeItem, so selection markers match each
        // hero's flag.
        this.WrapContent.RefreshChildData(true);
    }
    /// <summary>
    /// Called when the last grid selection is undone. It empties all slots and tints the attack
    /// button black, the same tint used whenever the count is 0 or less.
    /// </summary>
    private void InitPlayerButtonData()
    {
        for (int i = 0; i < this.PlayerButton.Length; i++)
        {
            this.PlayerButton[i].Find("SelectedHero").gameObject.SetActive(false);
            this.PlayerButton[i].Find("No").gameObject.SetActive(true);
        }
        this.AttButton.GetComponent<UISprite>().color = new Color(0f, 0f, 0f);
    }
    /// <summary>
    /// Only sets the monster description text; a null MonsterData shows tip 40182 and closes the
    /// window.
    /// </summary>
    private void OpenWindow()
    {
        if (this.MonsterData != null)
        {
            this.TipsLabel.text = this.MonsterData.MonsterData.GetProperty<string>(PID.Description, "null");
            return;
        }
        UITipManager.Instance().ShowText("==>JL_ATTMonsterUI<==" + Config.instance.GetTipsTextById(40182), 5f, 0);
        UIManager.Instance().CloseWindow(WinID.JL_ATTMonsterUI, null);
        this.DelData();
    }
    /// <summary>
    /// realIndex is the position in AddPlayerData and wrapIndex is the pooled child. Indices
    /// outside the data are ignored.
    /// </summary>
    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        int count = this.AddPlayerData.Count;
        if (realIndex >= 0 && realIndex < count)
        {
            this.SetGridData(wrapIndex, this.AddPlayerData[realIndex].HeroData);
        }
    }
    private void SetGridData(int GriIndex, JL_Hero HeroData)
    {
        Transform child = this.WrapContent.transform.GetChild(GriIndex);
        if (child != null)
        {
            // Sprite names are built from prefixes plus the hero's Hero_Array and Hero_Quality
            // values.
            child.Find("Type").GetComponent<UISprite>().spriteName = "IconBingZhen_" + HeroData.Hero_Array;
            child.Find("Icon").GetComponent<UISprite>().spriteName = HeroData.Hero_Icon;
            child.Find("Icon/Bottom").GetComponent<UISprite>().spriteName = "mainScene_WuJiang_IconBorder_" + HeroData.Hero_Quality;
            child.Find("Name").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(HeroData.Hero_Quality, HeroData.Hero_Name + " +" + HeroData.Hreo_StrengLV);
            child.Find("FigATT").GetComponent<UILabel>().text = HeroData.Hero_FightATT.ToString();
            child.Find("LV").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(HeroData.Hero_Quality, string.Format(Config.instance.GetTextById(4038), HeroData.Hreo_LV));
            // The marker comes from the hero's flag, not from the row. A row reused for another
            // hero while scrolling therefore shows that hero's state.
            child.Find("Select").gameObject.SetActive(HeroData.Hero_IsSelectAtkMonster);
            this.AllDataList[GriIndex].name = HeroData.uID.ToString();
            // Toggles this hero. The count changes before SetAtkMonsterData runs, because the time
            // preview reads NowPlayerNum.
            UIEventListener.Get(child.gameObject).onClick = delegate (GameObject obj)
            {
                GameObject gameObject = obj.transform.Find("Select").gameObject;
                if (!HeroData.Hero_IsSelectAtkMonster)
                {
                    // A fourth hero is refused with tip 40183, so at most three slots are ever
                    // filled.
                    if (this.NowPlayerNum >= 3)
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40183), 3f, 0);
                        return;
                    }
                    this.NowPlayerNum++;
                    gameObject.gameObject.SetActive(true);
                    HeroData.Hero_IsSelectAtkMonster = true;
                    this.SetPlayerData(HeroData, true);
                    this.SetAtkMonsterData(HeroData.uID, true);
                }
                else
                {
                    this.NowPlayerNum--;
                    gameObject.gameObject.SetActive(false);
                    HeroData.Hero_IsSelectAtkMonster = false;
                    this.SetPlayerData(HeroData, false);
                    if (this.NowPlayerNum == 0)
                    {
                        this.InitPlayerButtonData();
                    }
                    this.SetAtkMonsterData(HeroData.uID, false);
                }
                // White tint when at least one hero is selected, black otherwise.
                this.AttButton.GetComponent<UISprite>().color = ((this.NowPlayerNum <= 0) ? new Color(0f, 0f, 0f) : new Color(1f, 1f, 1f));
            };
            return;
        }
        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40184), 5f, 0);
        UIManager.Instance().CloseWindow(WinID.JL_ATTMonsterUI, null);
        this.DelData();
    }
    /// <summary>
    /// When adding, the first hidden slot takes the hero. When removing, the slot holding that
    /// hero's uID is found and hidden.
    /// </summary>
    private void SetPlayerData(JL_Hero HeroData, bool IsAdd)
    {
        GameObject Obj = null;
        if (IsAdd)
        {
            for (int i = 0; i < this.PlayerButton.Length; i++)
            {
                Obj = this.PlayerButton[i].Find("SelectedHero").gameObject;
                if (!Obj.activeSelf)
                {
                    Obj.SetActive(true);
                    this.PlayerButton[i].Find("No").gameObject.SetActive(false);
                    this.ButtonName[i].name = HeroData.uID.ToString();
                    Obj.GetComponent<UISprite>().spriteName = HeroData.Hero_Icon;
                    Obj.transform.Find("Bottom").GetComponent<UISprite>().spriteName = "mainScene_WuJiang_IconBorder_" + HeroData.Hero_Quality;
                    Obj.transform.Find("ATTValue").GetComponent<UILabel>().text = HeroData.Hero_FightATT.ToString();
                    // The collider follows visibility, so empty slots take no clicks.
                    Obj.GetComponent<BoxCollider>().enabled = Obj.activeSelf;
                    // Clicking a filled slot undoes that hero's selection. It does the same as
                    // clicking its grid row, but does not call InitPlayerButtonData at zero.
                    UIEventListener.Get(Obj).onClick = delegate (GameObject obj)
                    {
                        HeroData.Hero_IsSelectAtkMonster = false;
                        for (int k = 0; k < this.AllDataList.Count; k++)
                        {
                            // Only rows currently pooled carry a uID name. If the hero's row is
                            // scrolled out, no marker is changed here, and SetGridData restores
                            // the marker from the cleared flag when the row comes back.
                            if (HeroData.uID.ToString() == this.AllDataList[k].name)
                            {
                                this.AllDataList[k].parent.Find("Select").gameObject.SetActive(false);
                                break;
                            }
                        }
                        this.NowPlayerNum--;
                        Obj.SetActive(false);
                        Obj.transform.parent.Find("No").gameObject.SetActive(true);
                        Obj.GetComponent<BoxCollider>().enabled = Obj.activeSelf;
                        this.AttButton.GetComponent<UISprite>().color = ((this.NowPlayerNum <= 0) ? new Color(0f, 0f, 0f) : new Color(1f, 1f, 1f));
                        this.SetAtkMonsterData(HeroData.uID, false);
                    };
                    break;
                }
            }
            return;
        }
        // Scans from the last slot backwards. A slot counts only if it is visible and its ATTBG
        // name parses as this hero's uID.
        for (int i = this.PlayerButton.Length - 1; i >= 0; i--)
        {
            Obj = this.PlayerButton[i].Find("SelectedHero").gameObject;
            long num = 0L;
            if (long.TryParse(this.ButtonName[i].name, out num) && Obj.activeSelf && HeroData.uID == num)
            {
                Obj.SetActive(false);
                this.PlayerButton[i].Find("No").gameObject.SetActive(true);
                Obj.GetComponent<BoxCollider>().enabled = Obj.activeSelf;
                break;
            }
        }
    }
    /// <summary>
    /// Adds or removes a hero in AtkMonsterPlayer and rebuilds both preview labels from the base
    /// strings. An unknown uID leaves everything unchanged.
    /// </summary>
    private void SetAtkMonsterData(long uID, bool IsAdd)
    {
        if (IsAdd)
        {
            HeroUnit unit = (HeroUnit)RoleUnitDataManage.instance.GetUnit(uID);
            if (unit != null)
            {
                this.AtkMonsterPlayer.Add(unit);
                string text = this.EventLabelStr;
                // Reads the Addition percentage for research 5 at its current level.
                // WaitResearchDictionary must contain key 5, or the indexer throws.
                float column = Config.instance.GetColumn<float>(Config.Table.research, 5, MonoSingleton<ResearchDataManage>.instance.WaitResearchDictionary[5].ResearchLv, PID.Addition, 0f);
                int temp = this.TempDataArr[1];
                float fightATT = this.GetFightATT();
                // Example: a reward count of 100, total power 90000 and Addition 10 give
                // 2*90000/180000*100 + 100*0.1 = 110.
                int bonus = (int)(2f * fightATT / (fightATT + 90000f) * temp + temp * (column / 100f));
                // Integer division gives 0.1 per full 20 kills. For example, 45 kills give 2
                // steps, so the rate is 0.2; 19 kills give no penalty.
                float penaltyRate = (float)(MonoSingleton<CPlayerDataManger>.instance.AttributeData.KillMonsterNum / 20) * 0.1f;
                if (bonus >= 1)
                {
                    text = string.Format(text + "[30c812] (+{0})[-]", bonus);
                }
                if (penaltyRate > 0f)
                {
                    int penalty = (int)((float)(this.TempDataArr[1] + bonus) * penaltyRate);
                    // Example: (100+110)*0.2 = 42. The shown penalty is capped at base plus bonus
                    // once the rate passes 1.
                    text = string.Format(text + "[ee0f09] (-{0})[-]", (penalty <= this.TempDataArr[1] + bonus) ? penalty : (this.TempDataArr[1] + bonus));
                }
                this.EventLabel.text = text;
                text = this.TimeLabelStr;
                float property = this.MonsterData.MonsterEventData.GetProperty<float>(PID.Time, 30f);
                // This works out to time*(n-1)*0.25. For example, 30s with 3 heroes gives a 15s
                // cut and FightChangeTime 15/3 = 5. A single hero gives 0, so no suffix is shown.
                float timeCut = property - property * (1f - (float)(this.NowPlayerNum - 1) * 0.25f);
                if (this.NowPlayerNum > 0 && timeCut > 0f)
                {
                    text = string.Format(text + "[30c812](-{0}s)[-]", timeCut);
                }
                this.MonsterData.FightChangeTime = timeCut / (float)this.NowPlayerNum;
                this.TimeLabel.text = text;
                return;
            }
        }
        else
        {
            for (int i = 0; i < this.AtkMonsterPlayer.Count; i++)
            {
                if (this.AtkMonsterPlayer[i].uID == uID)
                {
                    this.AtkMonsterPlayer.RemoveAt(i);
                    string text = this.EventLabelStr;
                    float column = Config.instance.GetColumn<float>(Config.Table.research, 5, MonoSingleton<ResearchDataManage>.instance.WaitResearchDictionary[5].ResearchLv, PID.Addition, 0f);
                    int temp = this.TempDataArr[1];
                    float fightATT = this.GetFightATT();
                    int bonus = (int)(2f * fightATT / (fightATT + 90000f) * temp + temp * (column / 100f));
                    float penaltyRate = (float)(MonoSingleton<CPlayerDataManger>.instance.AttributeData.KillMonsterNum / 20) * 0.1f;
                    if (bonus >= 1)
                    {
                        text = string.Format(text + "[30c812] (+{0})[-]", bonus);
                    }
                    if (penaltyRate > 0f)
                    {
                        int penalty = (int)((float)(this.TempDataArr[1] + bonus) * penaltyRate);
                        text = string.Format(text + "[ee0f09] (-{0})[-]", (penalty <= this.TempDataArr[1] + bonus) ? penalty : (this.TempDataArr[1] + bonus));
                    }
                    // With nobody left, the event label falls back to the bare base text.
                    this.EventLabel.text = ((this.AtkMonsterPlayer.Count > 0) ? text : this.EventLabelStr);
                    text = this.TimeLabelStr;
                    float property = this.MonsterData.MonsterEventData.GetProperty<float>(PID.Time, 30f);
                    float timeCut = property - property * (1f - (float)(this.NowPlayerNum - 1) * 0.25f);
                    if (this.NowPlayerNum > 0 && timeCut > 0f)
                    {
                        text = string.Format(text + "[30c812](-{0}s)[-]", timeCut);
                    }
                    // Example: 30s with 2 heroes left gives a 7.5s cut, so FightTime = 22.5.
                    this.MonsterData.FightTime = property - timeCut;
                    this.TimeLabel.text = text;
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Sums Hero_AllFightATT of the selected heroes. This is a different field from the
    /// Hero_FightATT shown in the grid and used for sorting.
    /// </summary>
    private float GetFightATT()
    {
        int num = 0;
        for (int i = 0; i < this.AtkMonsterPlayer.Count; i++)
        {
            num += this.AtkMonsterPlayer[i].HeroData.Hero_AllFightATT;
        }
        return (float)num;
    }
    /// <summary>
    /// Clears only the flags and the list. Slots and NowPlayerNum are reset by the UpdatePanal
    /// calls that follow.
    /// </summary>
    private void DelData()
    {
        for (int i = 0; i < this.AtkMonsterPlayer.Count; i++)
        {
            this.AtkMonsterPlayer[i].HeroData.Hero_IsSelectAtkMonster = false;
        }
        this.AtkMonsterPlayer.Clear();
    }
    private void RefreshHeroData()
    {
        this.AddPlayerData.Clear();
        for (int i = 0; i < RoleUnitDataManage.instance.RoleUnitListHero.Count; i++)
        {
            HeroUnit heroUnit = (HeroUnit)RoleUnitDataManage.instance.RoleUnitListHero[i];
            // A hero is offered only if its uID is positive and it is neither locked nor removed.
            // Each entry of RoleUnitListHero must be a HeroUnit for the cast.
            if (RoleUnitDataManage.instance.RoleUnitListHero[i].uID > 0L && !heroUnit.IsLock && heroUnit.IsRemove == false)
            {
                this.AddPlayerData.Add(heroUnit);
            }
        }
        this.AddPlayerData.Sort(delegate (HeroUnit data_a, HeroUnit data_b)
        {
            JL_Hero hero = data_a.HeroData;
            JL_Hero hero2 = data_b.HeroData;
            if (hero == null || hero2 == null)
            {
                return 0;
            }
            int val = hero.Hero_FightATT;
            if (val.CompareTo(hero2.Hero_FightATT) != 0)
            {
                return -hero.Hero_FightATT.CompareTo(hero2.Hero_FightATT);
            }
            return 0;
        });
    }
}
