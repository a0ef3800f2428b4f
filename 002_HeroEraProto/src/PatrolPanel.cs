/*
 * Shows a window where the player picks heroes to send on patrol. Each patrolling hero appears as
 * an animated model in one of sixteen fixed slots, and the panel shows the idle reward earned at
 * the current combined battle power. OnOpen builds the slot array, subscribes to the patrol-update
 * and player-level events, reads the slot cap, sorts the hero list, fills the reward labels and
 * then calls ShowModel. Clicking a list row or an occupied slot only sends a request through
 * HeroDataManager; the view changes when the patrol-update event calls JL_UpdateWuJiangPatrolData.
 * OnClose unsubscribes and returns all pooled objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class PatrolPanel : UIWin
{
    /// <summary>
    /// Per-slot state: the hero id and model id shown there, the pooled model, particle and smoke
    /// objects held in it, and the anchor Transform they are parented to. It also serves as a plain
    /// record of patrolling heroes in generalList, where only serverID and modelId are filled.
    /// </summary>
    private class PatrolData
    {
        public long serverID;
        public GameObject model;
        public int modelId;
        public GameObject particle;
        public string particleId;
        public Transform position;
        public string smokeID;
        public GameObject smokeParticle;
    }

    /// <summary>
    /// Pool keys for slot effects. PARTICLE_1 marks the first locked slot, PARTICLE_2 marks
    /// unlocked empty slots, and PARTICLE_3 is the smoke placed under a patrolling hero's model.
    /// </summary>
    private const string PARTICLE_1 = "ui_3040";
    private const string PARTICLE_2 = "ui_3041";
    private const string PARTICLE_3 = "ui_3042";

    private Transform closeBtn;
    private Transform generalBtn;
    private UILabel power;
    private UILabel rewardGeneralExp;
    private UILabel rewardGold;
    private UILabel rewardSoldierExp;
    private UIScrollView scrollView;
    private ValvaniaWrapContent wrapContent;

    private List<Model> modelList = new List<Model>();
    /// <summary>
    /// Sixteen slot records, recreated on every OnOpen from the Model_1 to Model_16 anchors; slots
    /// at index maxCount and above are locked.
    /// </summary>
    private PatrolData[] patrolDatas = new PatrolData[16];
    /// <summary>
    /// Number of unlocked slots for the player's level, read from the LeaguePrestige table; keeps
    /// its previous value if the level has no row.
    /// </summary>
    private int maxCount;
    /// <summary>
    /// First LeaguePrestige key whose PatrolMax is larger than maxCount, shown on the first locked
    /// slot as the level that unlocks more.
    /// </summary>
    private int maxCountLevel;
    /// <summary>
    /// Patrolling heroes in slot order; ShowModel keeps existing entries at their index and appends
    /// newcomers, so models do not jump between slots.
    /// </summary>
    private List<PatrolData> generalList = new List<PatrolData>();
    /// <summary>
    /// Holds the HeroDataManager list reference itself, so sorting it here reorders that shared
    /// list too.
    /// </summary>
    private List<JL_Hero> allGeneralList = new List<JL_Hero>();

    protected override void OnClose()
    {
        // Must match the delegates added in OnOpen so the handlers stop firing after the window
        // closes.
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateWuJiangPatrolData, new CSystemEventManager.EventCallBack<object>(JL_UpdateWuJiangPatrolData));
        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Level, new CSystemEventManager.EventCallBack<int, int>(Player_Level));

        // Returns pooled objects and zeroes every serverID, so the next ShowModel respawns each
        // occupied slot.
        RemoveModel();

        base.OnClose();
    }

    protected override void OnInit()
    {
        scrollView = this.transform.Find("LeftLayer/ScrollView").GetComponent<UIScrollView>();
        wrapContent = this.transform.Find("LeftLayer/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();

        closeBtn = transform.Find("RightLayer/CloseBtn");
        generalBtn = transform.Find("LeftLayer/GeneralBtn");
        generalBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(4139);

        // The help button shows the question panel with its text; the back button is hidden and
        // clicking the mask hides the panel again.
        UIEventListener.Get(transform.Find("RightLayer/HelpBtn").gameObject).onClick = delegate
        {
            transform.Find("QuestionPanel").gameObject.SetActive(true);
            transform.Find("QuestionPanel/BG/Content").gameObject.SetActive(true);
            transform.Find("QuestionPanel/BG/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(38415);
        };
        transform.Find("QuestionPanel/BG/BackButton").gameObject.SetActive(false);
        UIEventListener.Get(transform.Find("QuestionPanel/Mask").gameObject).onClick = delegate
        {
            transform.Find("QuestionPanel").gameObject.SetActive(false);
        };
        transform.Find("QuestionPanel").gameObject.SetActive(false);

        power = transform.Find("RightLayer/Power").GetComponent<UILabel>();
        transform.Find("RightLayer/Power/Tag").GetComponent<UILabel>().text = Config.instance.GetTextById(4140);
        transform.Find("RightLayer/Reward").GetComponent<UILabel>().text = Config.instance.GetTextById(4141);
        rewardGold = transform.Find("RightLayer/Reward/Gold").GetComponent<UILabel>();
        rewardGeneralExp = transform.Find("RightLayer/Reward/GeneralExp").GetComponent<UILabel>();
        rewardSoldierExp = transform.Find("RightLayer/Reward/SoldierExp").GetComponent<UILabel>();

        // Each wrap-content row is filled through OnInitializeItem, which maps its real index into
        // allGeneralList.
        wrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem);

        UIEventListener.Get(this.closeBtn.gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().CloseWindow(this.ID);
        };
        UIEventListener.Get(this.generalBtn.gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, new object[] { 0, 0 });
        };

        base.OnInit();


        #region 货币
        // Adds the shared currency bar, showing gold, diamond and energy, as a child of this
        // window.
        GameObject gameObject = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> CurrencyDatas = new List<CurrencyData>();
        CurrencyDatas.Add(new CurrencyData(CurrencyType.Gold));
        CurrencyDatas.Add(new CurrencyData(CurrencyType.Diamond));
        CurrencyDatas.Add(new CurrencyData(CurrencyType.Energy));
        GameObject currency = Instantiate(gameObject);
        currency.transform.SetParent(transform, false);
        currency.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48509), CurrencyDatas);

        #endregion

    }

    protected override void OnOpen(object[] args)
    {
        // Anchors are looked up by 1-based name, so slot i uses Model_(i+1); a missing anchor
        // leaves position null.
        for (int i = 0; i < patrolDatas.Length; i++)
        {
            patrolDatas[i] = new PatrolData();
            patrolDatas[i].position = transform.Find("RightLayer/PanelModel/ModelPosition/Model_" + (i + 1) + "/Model");
        }

        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateWuJiangPatrolData, new CSystemEventManager.EventCallBack<object>(JL_UpdateWuJiangPatrolData));
        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Level, new CSystemEventManager.EventCallBack<int, int>(Player_Level));

        // Order matters: maxCount must be known before ShowModel decides which slots are unlocked,
        // and allGeneralList must be sorted before ShowModel scans it and before the list is
        // drawn.
        GetMaxPatrol();
        GetGeneralList();
        RefreshState();

        wrapContent.Init(0, MonoSingleton<HeroDataManager>.instance.MyHeroDataList.Count);


        // The empty hint appears only when the player owns no heroes.
        this.transform.Find("LeftLayer/NoDataTips").gameObject.SetActive(MonoSingleton<HeroDataManager>.instance.MyHeroDataList.Count <= 0);

        // 滚动字幕
        string content = Config.Instance.GetTextById(38410);
        // The tip label starts just right of the visible area and tweens in a loop to just past
        // the left edge. Example: a 600-wide panel and 400-wide text start at x=500 and end at
        // x=-500 over 400/100 = 4 seconds, so longer text takes longer but scrolls at the same
        // speed.
        GameObject ScrollView = transform.Find("RightLayer/ScrollView").gameObject;
        GameObject Tips = transform.Find("RightLayer/ScrollView/Tips").gameObject;

        float ViewSize = ScrollView.GetComponent<UIPanel>().width;
        float y = Tips.transform.localPosition.y;
        Tips.GetComponent<UILabel>().text = content;
        float contexsize = Tips.GetComponent<UILabel>().printedSize.x;
        Tips.transform.localPosition = new Vector3((ViewSize + contexsize) / 2, y, 0);
        TweenPosition tp = TweenPosition.Begin(Tips, contexsize / 100, new Vector3(-(ViewSize + contexsize) / 2, y, 0));
        tp.style = UITweener.Style.Loop;

        base.OnOpen(args);
        ShowModel();
    }

    /// <summary>
    /// When the window object becomes active again, sets the Walk flag on each model in a slot
    /// below generalList.Count.
    /// </summary>
    void OnEnable()
    {
        for (int i = 0; i < patrolDatas.Length; i++)
        {
            if (i < generalList.Count && patrolDatas[i].model != null)
            {
                Animator animator = patrolDatas[i].model.GetComponent<Animator>();
                if (animator)
                {
                    animator.SetBool("Walk", true);
                }
            }
        }

    }

    /// <summary>
    /// Syncs the sixteen slots with the heroes' patrol flags in three stages: collect the
    /// patrolling heroes from allGeneralList, reconcile generalList so existing heroes keep their
    /// slot, then update each slot's model, particles, label and click handler. Example:
    /// generalList [A,B,C] with A, C and D now patrolling becomes [A,C,D]; slot 0 stays untouched,
    /// slot 1 switches from B to C and slot 2 gets D.
    /// </summary>
    private void ShowModel()
    {
        List<PatrolData> tempList = new List<PatrolData>();
        for (int i = 0; i < allGeneralList.Count; i++)
        {
            var data = allGeneralList[i];
            if (data.Hero_IsPatrol == 1)
            {
                PatrolData newData = new PatrolData();
                newData.serverID = data.uID;
                newData.modelId = data.Hero_Model;
                tempList.Add(newData);
            }
        }

        // Drops heroes no longer patrolling; the i-- after RemoveAt keeps the loop from skipping
        // the element that shifts into index i.
        for (int i = 0; i < generalList.Count; i++)
        {
            int index = tempList.FindIndex(delegate (PatrolData x) { return x.serverID == generalList[i].serverID; });
            if (index < 0)
            {
                generalList.RemoveAt(i--);
            }
        }

        // Appends newly patrolling heroes at the end, in allGeneralList's sorted order.
        for (int i = 0; i < tempList.Count; i++)
        {
            int index = generalList.FindIndex(delegate (PatrolData x) { return x.serverID == tempList[i].serverID; });
            if (index < 0)
            {
                generalList.Add(tempList[i]);
            }
        }

        for (int i = 0; i < patrolDatas.Length; i++)
        {
            // Per-iteration copy of i for the callbacks, because a for loop's variable is one
            // variable shared by every iteration's lambda.
            int index = i;
            if (i < generalList.Count)
            {
                // Only a slot whose hero changed is rebuilt; unchanged slots keep their model and
                // effects.
                if (patrolDatas[i].serverID != generalList[i].serverID)
                {
                    patrolDatas[i].serverID = generalList[i].serverID;
                    patrolDatas[i].modelId = generalList[i].modelId;
                    if (patrolDatas[i].model != null)
                    {
                        ResourceMgr.Instance.DespawnByPool(patrolDatas[i].model, GamePoolType.ShowModel);
                        patrolDatas[i].model = null;
                    }
                    // Snapshot of this request, so the asynchronous spawn callback can tell
                    // whether it is out of date.
                    PatrolData slot = patrolDatas[i];
                    long slotServerID = slot.serverID;
                    Model.Spawn(patrolDatas[i].modelId, patrolDatas[i].position, GamePoolType.ShowModel,
                        delegate (Model model)
                        {
                            if (model)
                            {
                                // The spawned model goes back to the pool if OnOpen replaced the
                                // slot record, the slot now holds another hero, or a model was
                                // already set there.
                                if (patrolDatas[index] != slot || slot.serverID != slotServerID || slot.model != null)
                                {
                                    ResourceMgr.Instance.DespawnByPool(model.gameObject, GamePoolType.ShowModel);
                                    return;
                                }
                                // The NavMeshAgent is disabled and destroyed so only the fixed
                                // local transform below places the model.
                                NavMeshAgent na = model.transform.GetComponent<NavMeshAgent>();
                                if (na != null)
                                {
                                    na.enabled = false;
                                    Destroy(na);
                                }

                                model.transform.localRotation = Quaternion.Euler(0f, 90f, -30f);
                                model.transform.localPosition = new Vector3(0f, 0f, 0f);
                                model.transform.localScale = new Vector3(35f, 35f, 35f);
                                Animator animator = model.GetComponent<Animator>();
                                if (animator)
                                {
                                    animator.SetBool("Walk", true);
                                }

                                Utils.SetLayer(model.gameObject, 8);

                                patrolDatas[index].model = model.gameObject;
                            }
                        }
                        );

                    // An occupied slot shows no empty or locked particle, only smoke.
                    if (patrolDatas[i].particle != null)
                    {
                        ResourceMgr.Instance.DespawnByPool(patrolDatas[i].particle, GamePoolType.UIMagic);
                        patrolDatas[i].particle = null;
                    }
                    patrolDatas[i].smokeID = PARTICLE_3;
                    // Existing smoke is kept, so a change of hero reuses it; otherwise it is bound
                    // to the PanelModel UIPanel, restarted and parented to the slot anchor at zero
                    // offset.
                    if (patrolDatas[i].smokeParticle == null)
                    {
                        ResourceMgr.Instance.SpawnByPool(patrolDatas[i].smokeID, "@",
                            delegate (GameObject resource)
                            {
                                if (resource != null)
                                {
                                    resource.SetActive(true);
                                    Magic magic = Utils.SafeGetComponent<Magic>(resource);
                                    if (magic != null)
                                    {
                                        Transform panel = transform.Find("RightLayer/PanelModel");
                                        magic.SetUIPanel(panel);
                                        magic.Reset(true);
                                    }
                                    resource.transform.SetParent(patrolDatas[index].position, false);
                                    resource.transform.localPosition = Vector3.zero;
                                    resource.transform.localScale = Vector3.one;
                                    patrolDatas[index].smokeParticle = resource;
                                }
                            }, GamePoolType.UIMagic, true);
                    }
                    // Clicking an occupied slot asks the server to end that hero's patrol with
                    // flag 0; the slot itself changes only when ShowModel runs again.
                    UIEventListener.Get(patrolDatas[i].position.parent.gameObject).onClick = delegate (GameObject go)
                    {
                        MonoSingleton<HeroDataManager>.instance.SendToServerParolData(patrolDatas[index].serverID, 0);
                    };

                    patrolDatas[i].position.Find("Label").gameObject.SetActive(false);
                }
            }
            else
            {
                // Empty slot: clearing serverID ensures a hero placed here later counts as a
                // change.
                patrolDatas[i].position.Find("Label").gameObject.SetActive(false);
                patrolDatas[i].serverID = 0L;
                patrolDatas[i].modelId = 0;

                // Three cases by slot index. Example with maxCount 5 and two patrolling heroes:
                // slots 0 and 1 hold heroes, 2 to 4 are unlocked and empty with PARTICLE_2, slot 5
                // shows the unlock label with PARTICLE_1, and 6 to 15 are cleared.
                if (i < maxCount)
                {
                    patrolDatas[i].particleId = PARTICLE_2;
                    if (patrolDatas[i].model != null)
                    {
                        ResourceMgr.Instance.DespawnByPool(patrolDatas[i].model, GamePoolType.ShowModel);
                        patrolDatas[i].model = null;
                    }
                    if (patrolDatas[i].smokeParticle != null)
                    {
                        ResourceMgr.Instance.DespawnByPool(patrolDatas[i].smokeParticle, GamePoolType.UIMagic);
                        patrolDatas[i].smokeParticle = null;
                    }

                    // An existing particle is kept and the new particle is spawned only when the
                    // slot has none.
                    if (patrolDatas[i].particle == null)
                    {
                        ResourceMgr.Instance.SpawnByPool(patrolDatas[i].particleId, "@", delegate (GameObject resource)
                            {
                                if (resource != null)
                                {
                                    resource.SetActive(true);
                                    Magic magic = Utils.SafeGetComponent<Magic>(resource);
                                    if (magic != null)
                                    {
                                        Transform panel = transform.Find("RightLayer/PanelModel");
                                        magic.SetUIPanel(panel);
                                        magic.Reset(true);
                                    }
                                    resource.transform.SetParent(patrolDatas[index].position, false);
                                    resource.transform.localPosition = Vector3.zero;
                                    resource.transform.localScale = Vector3.one;
                                    patrolDatas[index].particle = resource;
                                }
                            }, GamePoolType.UIMagic, true);
                    }
                }
                else if (i == maxCount)
                {
                    patrolDatas[i].position.Find("Label").gameObject.SetActive(true);
                    // Text 48648 is formatted with maxCountLevel as the level that unlocks more
                    // slots.
                    patrolDatas[i].position.Find("Label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48648), maxCountLevel);
                    patrolDatas[i].particleId = PARTICLE_1;
                    if (patrolDatas[i].model != null)
                    {
                        ResourceMgr.Instance.DespawnByPool(patrolDatas[i].model, GamePoolType.ShowModel);
                        patrolDatas[i].model = null;
                    }
                    if (patrolDatas[i].smokeParticle != null)
                    {
                        ResourceMgr.Instance.DespawnByPool(patrolDatas[i].smokeParticle, GamePoolType.UIMagic);
                        patrolDatas[i].smokeParticle = null;
                    }

                    if (patrolDatas[i].particle == null)
                    {
                        ResourceMgr.Instance.SpawnByPool(patrolDatas[i].particleId, "@", delegate (GameObject resource)
                            {
                                if (resource != null)
                                {
                                    resource.SetActive(true);
                                    Magic magic = Utils.SafeGetComponent<Magic>(resource);
                                    if (magic != null)
                                    {
                                        Transform panel = transform.Find("RightLayer/PanelModel");
                                        magic.SetUIPanel(panel);
                                        magic.Reset(true);
                                    }
                                    resource.transform.SetParent(patrolDatas[index].position, false);
                                    resource.transform.localPosition = Vector3.zero;
                                    resource.transform.localScale = Vector3.one;
                                    patrolDatas[index].particle = resource;
                                }
                            }, GamePoolType.UIMagic, true);
                    }
                }
                else
                {
                    // Slots past the first locked one show nothing, so all three pooled objects
                    // are returned.
                    if (patrolDatas[i].model != null)
                    {
                        ResourceMgr.Instance.DespawnByPool(patrolDatas[i].model, GamePoolType.ShowModel);
                        patrolDatas[i].model = null;
                    }
                    if (patrolDatas[i].smokeParticle != null)
                    {
                        ResourceMgr.Instance.DespawnByPool(patrolDatas[i].smokeParticle, GamePoolType.UIMagic);
                        patrolDatas[i].smokeParticle = null;
                    }
                    if (patrolDatas[i].particle != null)
                    {
                        ResourceMgr.Instance.DespawnByPool(patrolDatas[i].particle, GamePoolType.UIMagic);
                        patrolDatas[i].particle = null;
                    }
                }
                // Empty and locked slots ignore clicks.
                UIEventListener.Get(patrolDatas[i].position.parent.gameObject).onClick = null;
            }
        }
    }

    /// <summary>
    /// Fills one scroll row from a hero: patrol and battle badges, icon, quality-coloured level and
    /// name, and power.
    /// </summary>
    private void InitItem(Transform item, JL_Hero data)
    {
        item.Find("Patrol").gameObject.SetActive(data.Hero_IsPatrol != 0);
        item.Find("Battle").gameObject.SetActive(data.Hero_ShangZheng != 0);
        item.Find("Icon").GetComponent<UISprite>().spriteName = data.Hero_Icon.ToString();
        // The border sprite name joins Hero_Bottom and Hero_Quality as text, so 3 and 4 give "34".
        item.Find("Icon/Border").GetComponent<UISprite>().spriteName = data.Hero_Bottom.ToString() + data.Hero_Quality.ToString();
        item.Find("Level").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(data.Hero_Quality, Config.instance.GetTextById(4048) + data.Hreo_LV);
        item.Find("Name").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(data.Hero_Quality, data.Hero_Name + "  +" + data.Hreo_StrengLV);
        item.Find("Power").GetComponent<UILabel>().text = data.Hero_FightATT.ToString();
        UIEventListener.Get(item.gameObject).onClick = delegate (GameObject go)
        {
            // Adding a hero is refused locally once generalList has maxCount entries; removing is
            // always sent. The request flag is 1 to start patrol and 0 to stop it.
            if (data.Hero_IsPatrol == 0 && generalList.Count >= maxCount)
            {
                return;
            }
            else
            {
                MonoSingleton<HeroDataManager>.instance.SendToServerParolData(data.uID, data.Hero_IsPatrol != 0 ? 0 : 1);
            }
        };
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Rows whose real index lies outside the hero list are left as they are.
        if (realIndex >= 0 && realIndex < allGeneralList.Count)
        {
            InitItem(go.transform, allGeneralList[realIndex]);
        }
    }

    /// <summary>
    /// Returns every slot's model, particle and smoke to its pool and zeroes serverID; modelId and
    /// particleId keep their values.
    /// </summary>
    private void RemoveModel()
    {
        for (int i = 0; i < patrolDatas.Length; i++)
        {
            patrolDatas[i].serverID = 0L;
            if (patrolDatas[i].model != null)
            {
                ResourceMgr.Instance.DespawnByPool(patrolDatas[i].model, GamePoolType.ShowModel);
                patrolDatas[i].model = null;
            }
            if (patrolDatas[i].particle != null)
            {
                ResourceMgr.Instance.DespawnByPool(patrolDatas[i].particle, GamePoolType.UIMagic);
                patrolDatas[i].particle = null;
            }
            if (patrolDatas[i].smokeParticle != null)
            {
                ResourceMgr.Instance.DespawnByPool(patrolDatas[i].smokeParticle, GamePoolType.UIMagic);
                patrolDatas[i].smokeParticle = null;
            }
        }
    }

    /// <summary>
    /// Picks the reward row from wild_reward_add by battle-power band: ID = power / perFight + 1,
    /// where perFight comes from Price row 221, or 5000 if that row is missing. Example: power
    /// 12000 with 5000 per band gives 12000/5000 + 1 = 3. A band with no row falls back to row
    /// 99999.
    /// </summary>
    public void RefreshState()
    {
        int curFight = MonoSingleton<HeroDataManager>.instance.ShangZhenAllFightATT_Equip;
        Property pro = null;
        Dictionary<int, Property> pros = Config.instance.GetTable(Config.Table.wild_reward_add);
        Property rowPrice = Config.instance.GetRow(Config.Table.Price, 221);
        int perFight = 5000;
        if (rowPrice != null)
        {
            perFight = rowPrice.GetProperty<int>(PID.Price);
        }
        int ID = curFight / perFight + 1;
        if (!pros.TryGetValue(ID, out pro))
        {
            ID = 99999;
            pro = pros[ID];
        }
        // A null row logs the ID, closes the JL_UIStandbyReward window and leaves the labels
        // unchanged.
        if (pro == null)
        {
            Logger.LogError("挂机加成表没有发现ID：{0}", ID);
            UIManager.Instance().CloseWindow(WinID.JL_UIStandbyReward);
            return;
        }
        int addGold = pro.GetProperty<int>(PID.Gold);
        int addExp = pro.GetProperty<int>(PID.Exp);
        int addSoldierExp = pro.GetProperty<int>(PID.Exp_Soldier);

        power.text = curFight.ToString();
        // Gold, general exp and soldier exp all use the same format text 4029.
        rewardGold.text = string.Format(Config.instance.GetTextById(4029), addGold);
        rewardGeneralExp.text = string.Format(Config.instance.GetTextById(4029), addExp);
        rewardSoldierExp.text = string.Format(Config.instance.GetTextById(4029), addSoldierExp);
    }

    /// <summary>
    /// Reads the slot cap for the player's level from LeaguePrestige's PatrolMax. It then takes, as
    /// the unlock level, the first key in the table's enumeration order with a larger PatrolMax. If
    /// no key qualifies, maxCountLevel keeps its previous value.
    /// </summary>
    private void GetMaxPatrol()
    {
        Dictionary<int, Property> headOfficePres = Config.Instance.GetTable(Config.Table.LeaguePrestige);
        if (headOfficePres.ContainsKey(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level))
        {
            maxCount = headOfficePres[MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level].GetProperty<int>(PID.PatrolMax, 5);
        }
        foreach (var p in headOfficePres)
        {
            if (p.Value.GetProperty<int>(PID.PatrolMax) > maxCount)
            {
                maxCountLevel = p.Key;
                break;
            }
        }
    }

    /// <summary>
    /// Sorts the shared hero list in place. The keys, all descending, are patrol flag, battle flag,
    /// power, quality and Hreo_StrengLV, so patrolling heroes come first. List.Sort is unstable, so
    /// full ties have no fixed order.
    /// </summary>
    private void GetGeneralList()
    {
        allGeneralList = MonoSingleton<HeroDataManager>.instance.MyHeroDataList;
        allGeneralList.Sort(delegate (JL_Hero data_a, JL_Hero data_b)
        {
            if (data_a.Hero_IsPatrol.CompareTo(data_b.Hero_IsPatrol) != 0)
            {
                return -data_a.Hero_IsPatrol.CompareTo(data_b.Hero_IsPatrol);
            }
            else if (data_a.Hero_ShangZheng.CompareTo(data_b.Hero_ShangZheng) != 0)
            {
                return -data_a.Hero_ShangZheng.CompareTo(data_b.Hero_ShangZheng);
            }
            else if (data_a.Hero_FightATT.CompareTo(data_b.Hero_FightATT) != 0)
            {
                return -data_a.Hero_FightATT.CompareTo(data_b.Hero_FightATT);
            }
            else if (data_a.Hero_Quality.CompareTo(data_b.Hero_Quality) != 0)
            {
                return -data_a.Hero_Quality.CompareTo(data_b.Hero_Quality);
            }
            else if (data_a.Hreo_StrengLV.CompareTo(data_b.Hreo_StrengLV) != 0)
            {
                return -data_a.Hreo_StrengLV.CompareTo(data_b.Hreo_StrengLV);
            }
            else
            {
                return 0;
            }
        });
    }

    /// <summary>
    /// Runs after a patrol change: re-sorts the list, refreshes the visible rows, then updates the
    /// slots and the reward labels.
    /// </summary>
    private void JL_UpdateWuJiangPatrolData(object arg1)
    {
        GetGeneralList();
        if (wrapContent != null)
            wrapContent.RefreshChildData(false);
        ShowModel();
        RefreshState();
    }

    /// <summary>
    /// A level change can raise maxCount, so the locks are recalculated and the slots redrawn; the
    /// list is not re-sorted.
    /// </summary>
    private void Player_Level(int arg1, int arg2)
    {
        GetMaxPatrol();
        ShowModel();
    }
}
