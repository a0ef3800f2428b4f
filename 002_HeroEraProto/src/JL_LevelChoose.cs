/*
 * Drives the chapter-selection window: a wrap-content scroll view shows one map per chapter from
 * LevelDataManager, and whenever the wrap content assigns a map item to a chapter,
 * OnInitializeItem rebuilds that item's level buttons through InitMap. OnInit runs once to look up
 * child transforms, load the two button prefabs and bind callbacks. OnOpen fills the currency
 * labels, starts the scroll at the requested or highest chapter and subscribes to two system
 * events, which OnClose removes. The IsColse flag links the two, so this setup runs only on the
 * first open after a close. The left and right buttons and the center callback share the wrap
 * content's transform-to-index map to move between chapters and label the centered one.
 */
using System.Collections.Generic;
using UnityEngine;

///
///关卡界面
/// 
public class JL_LevelChoose : UIWin
{
    /// <summary>
    /// Groups a chapter number, an icon name, a list of int arrays for sites and a per-level
    /// Property table keyed by int.
    /// </summary>
    public class LevelData
    {
        public List<int[]> site;
        public int chapter;
        public string icon;
        public Dictionary<int, Property> levelConfig;
    }
    private UnityEngine.Transform _Tran; //脚本附着的物体的Transform
    private ValvaniaWrapContent valvaniaWrapContent;
    Transform closeBtn;
    GameObject EventButton;
    Transform EventControl; //事件入口
    Transform leftBtn;
    Transform levelNameLab; //章节开启等级
    Transform m_diamond; //道具钻石
    Transform m_gold; //道具金币
    Transform m_strength; //体力
    Transform rightBtn;
    Transform GeneralBtn;
    Transform SoldierBtn;
    Transform FormationBtn;
    Transform scrollView;
    UICenterOnChild uiCenterOnChild;
    Transform wrapContent;
    GameObject NormalLevelGameObject;
    GameObject SpecialLevelGameObject;
    static System.Action ava;
    ///
    /// 摄像机坐标
    /// 
    private Vector3 CameraPos = new Vector3(47, 0, 14);
    private GameObject[] levelBtnList = new GameObject[8];
    /// <summary>
    /// True while the window is closed; OnOpen performs its one-time setup only when this is true
    /// and then clears it, and OnClose sets it again.
    /// </summary>
    bool IsColse = true;

    private Dictionary<int, Property> InformationConfigList = new Dictionary<int, Property>();
    private Dictionary<int, Property> LevelConfigList = new Dictionary<int, Property>();

    /// <summary>
    /// Removes the two listeners that OnOpen added, so a reopened window does not receive each
    /// event twice.
    /// </summary>
    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.ROOTFB_SC_PASS_ONE_FB_SEND, ROOTFB_SC_PASS_ONE_FB_SEND);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateMonsterNum, UpdateMonsterNum);
        base.OnClose();
        IsColse = true;
    }

    protected override void OnInit()
    {
        base.OnInit();
        IsColse = true;
        leftBtn = transform.Find("LeftBtn");
        rightBtn = transform.Find("RightBtn");

        GeneralBtn = transform.Find("GeneralBtn");
        SoldierBtn = transform.Find("SoldierBtn");
        FormationBtn = transform.Find("BtnFormation");

        m_gold = transform.Find("TopLayer/GoldBtn/Label");
        m_diamond = transform.Find("TopLayer/DiamondBtn/Label");

        // 付费钻石
        UIEventListener.Get(m_diamond.gameObject).onClick = delegate(GameObject obj)
        {
            gameObject.SetActive(false);
            UIManager.Instance().OpenWindow(WinID.JL_VIPPanal);
        };

        m_strength = transform.Find("TopLayer/StrengthBtn/Label");
        closeBtn = transform.Find("Layer/CloseBtn");
        scrollView = transform.Find("Layer/ScrollView");
        wrapContent = transform.Find("Layer/ScrollView/UIWrapContent");
        levelNameLab = transform.Find("Layer/LevelName");

        EventControl = transform.Find("Layer/Event");
        EventButton = transform.Find("Layer/Event/EventButton_JL").gameObject;

        // Both prefabs are cached here so InitMap can instantiate one per level without loading
        // again.
        SpecialLevelGameObject = UnityEngine.Resources.Load("UI/SpecialLevelBtn") as GameObject;
        NormalLevelGameObject = UnityEngine.Resources.Load("UI/NormalLevelBtn") as GameObject;
        uiCenterOnChild = wrapContent.GetComponent<UICenterOnChild>();
        valvaniaWrapContent = wrapContent.GetComponent<ValvaniaWrapContent>();
        // The wrap content calls OnInitializeItem each time it binds a map item to a chapter, and
        // the center component reports the chapter that lands in the middle.
        valvaniaWrapContent.onInitializeItem = OnInitializeItem;
        uiCenterOnChild.onCenter = OnCenterCallBack;
        UIEventListener.Get(leftBtn.gameObject).onClick = LeftBtn;
        UIEventListener.Get(rightBtn.gameObject).onClick = RightBtn;
        UIEventListener.Get(closeBtn.gameObject).onClick = CloseBtn;
        UIEventListener.Get(EventButton).onClick = EventButtonClick;
        GeneralBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48521);
        UIEventListener.Get(GeneralBtn.gameObject).onClick = OnClickGeneralBtn;
        SoldierBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48522);
        UIEventListener.Get(SoldierBtn.gameObject).onClick = OnClickSoldierBtn;
        FormationBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48500);
        UIEventListener.Get(FormationBtn.gameObject).onClick = OnClickFormation;

    }



    protected override void OnOpen(object[] args)
    {
        // A story window is shown only when the next level differs from the current one and is
        // non-zero; the chapter_map row is read at NextLevelId - 1.
        if (MonoSingleton<LevelDataManager>.instance.NowLevelId !=
            MonoSingleton<LevelDataManager>.instance.NextLevelId && MonoSingleton<LevelDataManager>.instance.NextLevelId != 0)
        {
            Property property = Config.Instance.GetRow(Config.Table.chapter_map, MonoSingleton<LevelDataManager>.instance.NextLevelId - 1);
            int story = property.GetProperty<int>(PID.StoryId);
            if (story != 0)
                UIManager.Instance().OpenWindow(WinID.StoryPanel, null, story);
        }

        // Guarded so the labels, scroll position and event listeners are set up once per
        // open/close cycle, not on every OnOpen call.
        if (IsColse == true)
        {
            IsColse = false;
            int tempCurrentChapterId = 0;
            // A chapter id passed as the first argument takes priority; with no arguments the
            // highest chapter reached is shown.
            if (args.Length > 0)
            {
                tempCurrentChapterId = (int)args[0];
            }
            else
            {
                tempCurrentChapterId = MonoSingleton<LevelDataManager>.instance.CurrentMaxChapterId;
            }


            m_gold.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold.ToString();
            m_diamond.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond.ToString();
            m_strength.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy + "/" + MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.Energy;
            // The energy label turns red once current energy reaches or exceeds the VIP energy
            // cap, and white below it.
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy >=
                    MonoSingleton<CPlayerDataManger>.Instance().AttributeData.VipPower.Energy)
            {
                m_strength.GetComponent<UILabel>().color = new Color(255 / 255f, 0 / 255f, 0 / 255f);
            }
            else
            {
                m_strength.GetComponent<UILabel>().color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
            }

            // Puts the scroll view's panel one depth above this window's panel so the chapter maps
            // draw on top of it.
            scrollView.GetComponent<UIPanel>().depth = GetComponent<UIPanel>().depth + 1;

            // FindIndex returns -1 when no chapter matches the id, and that case falls back to the
            // first chapter.
            int index = MonoSingleton<LevelDataManager>.instance.ChapterDataList.FindIndex(x => x.ChartetId == tempCurrentChapterId);
            index = (index >= 0) ? index : 0;

            wrapContent.GetComponent<ValvaniaWrapContent>().Init(index, MonoSingleton<LevelDataManager>.instance.ChapterDataList.Count);
            UpdateMonsterNum();
            CSystemEventManager.AddEventListener(ESystemEventType.UpdateMonsterNum, UpdateMonsterNum);
            CSystemEventManager.AddEventListener(ESystemEventType.ROOTFB_SC_PASS_ONE_FB_SEND, ROOTFB_SC_PASS_ONE_FB_SEND);
        }
        base.OnOpen(args);
    }

    private void CloseBtn(GameObject go)
    {

        UIManager.Instance().CloseWindow(WinID.JL_LevelChoose);
    }

    /// <summary>
    /// Shows the event entry only while at least one monster is counted, and copies the sprite name
    /// from the EventUIPanel_JL button so both buttons look alike.
    /// </summary>
    private void UpdateMonsterNum()
    {
        if (MonoSingleton<JL_MainSceneDataManage>.Instance().GetMonsterCount() >= 1)
        {
            EventControl.gameObject.SetActive(true);
            EventControl.Find("InitPosOne/EventNum").GetComponent<UILabel>().text = MonoSingleton<JL_MainSceneDataManage>.Instance().GetMonsterCount().ToString();
            EventButton.GetComponent<UISprite>().spriteName = UIManager.Instance().transform.Find("EventUIPanel_JL/ButtonManage/EventButton_JL").GetComponent<UISprite>().spriteName;
        }
        else
        {
            EventControl.gameObject.SetActive(false);
        }
    }

    private void EventButtonClick(GameObject go)
    {

        // Closes this window before ChangeCamanePos is called.
        UIManager.Instance().CloseWindow(WinID.JL_LevelChoose);
        MonoSingleton<JL_MainSceneDataManage>.Instance().ChangeCamanePos(false, false);
    }

    /// <summary>
    /// 实例化章节地图，创建章节按钮
    /// </summary>
    /// <param name="mapItem">Map item.</param>
    /// <param name="chapterData">Chapter data.</param>
    private void InitMap(Transform mapItem, ChapterEntity chapterData)
    {
        #region 创建

        // Destroy only removes objects at the end of the frame, so childCount stays fixed during
        // this loop; this clears the buttons left from whichever chapter the map item showed
        // before.
        for (int i = 0; i < mapItem.childCount; i++)
        {
            Destroy(mapItem.GetChild(i).gameObject);
        }

        mapItem.GetComponent<UISprite>().spriteName = chapterData.Icon;
        // Multiplies every channel of the sprite color, alpha included, by its own grayscale
        // value, which darkens the map.
        mapItem.GetComponent<UISprite>().color *= mapItem.GetComponent<UISprite>().color.grayscale;

        // Each level's position comes from chapterData.Site at the same index, so Site needs at
        // least as many entries as LevelDataList.
        for (int i = 0; i < chapterData.LevelDataList.Count; i++)
        {
            LevelEntity levelEntity = chapterData.LevelDataList[i];

            GameObject cell = null;

            int width = mapItem.GetComponent<UISprite>().width;
            int height = mapItem.GetComponent<UISprite>().height;

            float cellWidth = 0;
            float cellHeight = 0;
            float Y = 0;
            float X = 0;

            #region 创建节点
            if (levelEntity.IsBoss)
            {
                cell = Instantiate(SpecialLevelGameObject) as GameObject;
                string _Name = NormalLevelGameObject.name;
                cell.name = string.Format("{0}_{1}", _Name, i);

                // Site coordinates are authored against a 1500x776 map (half-extents 750 and 388)
                // and scaled to the real sprite size; boss cells are scaled an extra 0.1 and moved
                // up by a quarter of their height.
                cellWidth = cell.GetComponent<UIWidget>().width * ((width / 1500f) + 0.1f);
                cellHeight = cell.GetComponent<UIWidget>().height * ((height / 776f) + 0.1f);

                // Example: site (375, 194) on a 3000x1552 map gives X = 375 / 750 * 1500 = 750 and
                // Y = 194 / 388 * 776 = 388, the centre of the upper-right quarter.
                X = chapterData.Site[i][0] / 750f * (width / 2f);
                Y = (chapterData.Site[i][1] + cellHeight / 4) / 388f * (height / 2f);
            }
            else
            {
                cell = Instantiate(NormalLevelGameObject) as GameObject;
                string _Name = NormalLevelGameObject.name;
                cell.name = string.Format("{0}_{1}", _Name, i);

                cellWidth = cell.GetComponent<UIWidget>().width * ((width / 1500f));
                cellHeight = cell.GetComponent<UIWidget>().height * ((height / 776f));

                X = chapterData.Site[i][0] / 750f * (width / 2f);
                Y = chapterData.Site[i][1] / 388f * (height / 2f);
            }
            #endregion
            #region 位置计算
            cell.GetComponent<UIWidget>().width = Mathf.FloorToInt(cellWidth);
            cell.GetComponent<UIWidget>().height = Mathf.FloorToInt(cellHeight);
            // Both branches of each anchor reduce to 0.5 + edge / mapSize, turning a centre-origin
            // pixel edge into a 0 to 1 fraction of the map. Example: X = 750, cellWidth = 100,
            // width = 3000 gives left = 0.5 + 700 / 3000 ≈ 0.733 and right = 0.5 + 800 / 3000 ≈
            // 0.767.
            float leftAnchor = 0;
            if (X - (cellWidth / 2) > 0)
                leftAnchor = (Mathf.Abs(X - (cellWidth / 2)) / (width / 2f)) / 2 + 0.5f;
            else
                leftAnchor = 0.5f - (Mathf.Abs(X - (cellWidth / 2)) / (width / 2f)) / 2;

            float rightAnchor = 0;
            if (X + (cellWidth / 2) > 0)
                rightAnchor = (Mathf.Abs(X + (cellWidth / 2)) / (width / 2f)) / 2 + 0.5f;
            else
                rightAnchor = 0.5f - (Mathf.Abs(X + (cellWidth / 2)) / (width / 2f)) / 2;

            float bottomAnchor = 0;
            if (Y - (cellHeight / 2) > 0)
                bottomAnchor = (Mathf.Abs(Y - (cellHeight / 2)) / (height / 2f)) / 2 + 0.5f;
            else
                bottomAnchor = 0.5f - (Mathf.Abs(Y - (cellHeight / 2)) / (height / 2f)) / 2;

            float topAnchor = 0;
            if (Y + (cellHeight / 2) > 0)
                topAnchor = (Mathf.Abs(Y + (cellHeight / 2)) / (height / 2f)) / 2 + 0.5f;
            else
                topAnchor = 0.5f - (Mathf.Abs(Y + (cellHeight / 2)) / (height / 2f)) / 2;


            cell.transform.localPosition = new Vector3(X, Y, 0);
            // Passing false keeps localPosition as the offset inside mapItem instead of preserving
            // the world position.
            cell.transform.SetParent(mapItem, false);

            UIWidget iw = cell.GetComponent<UIWidget>();

            // Anchoring all four edges to mapItem with zero absolute offsets lets the cell resize
            // and move with the map using only the relative fractions set below.
            iw.SetAnchor(mapItem);
            iw.leftAnchor.absolute = 0;
            iw.rightAnchor.absolute = 0;
            iw.bottomAnchor.absolute = 0;
            iw.topAnchor.absolute = 0;

            iw.leftAnchor.relative = leftAnchor;
            iw.rightAnchor.relative = rightAnchor;
            iw.bottomAnchor.relative = bottomAnchor;
            iw.topAnchor.relative = topAnchor;
            #endregion

            // The handler picks a callback in order: a locked-level tip when State is 2, otherwise
            // the fight-prepare window; a player level below LimitLevel then replaces either
            // choice with the level-requirement tip.
            System.Action callback = null;
            if (levelEntity.State == 2)
            {
                callback = () =>
               {
                   UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3081), 3f, 0);
               };
            }
            else
            {
                callback = () =>
               {
                   UIManager.Instance().OpenWindow(WinID.JL_FightPrepare, null, levelEntity, null, true);
               };
            }

            //关卡图标
            cell.GetComponent<UISprite>().spriteName = levelEntity.Icon;
            //通关复选框
            cell.transform.Find("CheckBoxes").gameObject.SetActive(levelEntity.State != 1);
            //当前关卡为引导关卡
            cell.transform.Find("Name").gameObject.SetActive(levelEntity.LevelType != 0);
            // Searches the whole GuideFightList for the entry whose Id matches LevelType; if
            // several match, the last one is used.
            if (levelEntity.LevelType != 0)
            {
                GuideFightData _temp = new GuideFightData();
                for (int j = 0; j < MonoSingleton<LevelDataManager>.instance.GuideFightList.Count; j++)
                {
                    if (MonoSingleton<LevelDataManager>.instance.GuideFightList[j].property.GetProperty<int>(PID.Id) == levelEntity.LevelType)
                    {
                        _temp = MonoSingleton<LevelDataManager>.instance.GuideFightList[j];
                    }
                }
                cell.transform.Find("Name").GetComponent<UILabel>().text = _temp.property.GetProperty<string>(PID.Name, "Name");
            }
            //灰色遮罩
            Utils.GreyObject(cell.transform, levelEntity.State == 2, true, true);
            // 前置关卡提示
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level < levelEntity.LimitLevel)
            {
                callback = () =>
                {
                    UITipManager.Instance().ShowText(string.Format(Config.Instance.GetTipsTextById(3084), levelEntity.LimitLevel), 3f, 0);
                };
            }
            // The callback variable is declared inside the loop, so each cell's handler runs the
            // last callback assigned for its own level.
            UIEventListener.Get(cell).onClick = (GameObject go) =>
            {
                callback();
            };

            // Adds the map's depth plus one to every widget in the cell, including inactive ones,
            // so the buttons draw above the map sprite.
            int originalDepth = mapItem.GetComponent<UIWidget>().depth;

            UIWidget[] objs = cell.GetComponentsInChildren<UIWidget>(true);
            foreach (UIWidget obj in objs)
            {
                obj.depth += originalDepth + 1;
            }

        }

        #endregion
    }


    private void OnClickGeneralBtn(GameObject go)
    {
        UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, 0, 0);
    }
    private void OnClickSoldierBtn(GameObject go)
    {
        UIManager.Instance().OpenWindow(WinID.JL_SoldierControl, null, 1, 0);
    }
    private void OnClickFormation(GameObject go)
    {
        UIManager.Instance().OpenWindow(WinID.JL_Formation);
    }

    /// <summary>
    /// Reads the wrap index of the centred map, steps down by one and centres on the child that
    /// holds that index; at index 0 nothing moves, and if no child holds the new index the current
    /// child is centred again.
    /// </summary>
    private void LeftBtn(GameObject go)
    {
        int chapterIndex = 0;
        Transform currentCenterChilds = uiCenterOnChild.centeredObject.transform;

        chapterIndex = valvaniaWrapContent.m_childDic[currentCenterChilds];
        valvaniaWrapContent.m_childDic.TryGetValue(currentCenterChilds, out chapterIndex);
        if (chapterIndex > 0)
        {
            chapterIndex--;
            foreach (KeyValuePair<Transform, int> pair in valvaniaWrapContent.m_childDic)
            {
                if (pair.Value == chapterIndex)
                {
                    currentCenterChilds = pair.Key;
                    break;
                }
            }
            uiCenterOnChild.CenterOn(currentCenterChilds);
        }
    }

    /// <summary>
    /// The value stored for the centred transform is used directly as an index into ChapterDataList
    /// to show that chapter's name.
    /// </summary>
    void OnCenterCallBack(GameObject centeredObject)
    {
        int indexWrap = 0;
        if (valvaniaWrapContent.m_childDic.TryGetValue(centeredObject.transform, out indexWrap))
        {
            ChapterEntity chapterData = MonoSingleton<LevelDataManager>.instance.ChapterDataList[indexWrap];
            levelNameLab.GetComponent<UILabel>().text = chapterData.Name;
        }


    }

    /// <summary>
    /// Indices outside the chapter list are ignored, so those map items keep whatever content they
    /// had.
    /// </summary>
    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < MonoSingleton<LevelDataManager>.instance.ChapterDataList.Count)
        {
            InitMap(go.transform, MonoSingleton<LevelDataManager>.instance.ChapterDataList[realIndex]);
        }
    }

    /// <summary>
    /// Same search as LeftBtn, stepping the wrap index up by one instead of down.
    /// </summary>
    private void RightBtn(GameObject go)
    {
        int chapterIndex = 0;
        Transform currentCenterChilds = uiCenterOnChild.centeredObject.transform;

        chapterIndex = valvaniaWrapContent.m_childDic[currentCenterChilds];
        valvaniaWrapContent.m_childDic.TryGetValue(currentCenterChilds, out chapterIndex);
        if (chapterIndex < MonoSingleton<LevelDataManager>.instance.ChapterDataList.Count)
        {
            chapterIndex++;
            foreach (KeyValuePair<Transform, int> pair in valvaniaWrapContent.m_childDic)
            {
                if (pair.Value == chapterIndex)
                {
                    currentCenterChilds = pair.Key;
                    break;
                }
            }
            uiCenterOnChild.CenterOn(currentCenterChilds);
        }

    }

    /// <summary>
    /// Runs when the pass-level event fires; it asks the wrap content to refresh its children so
    /// the chapter maps are rebuilt with the new level states.
    /// </summary>
    private void ROOTFB_SC_PASS_ONE_FB_SEND()
    {
        wrapContent.GetComponent<ValvaniaWrapContent>().RefreshChildData(false);
    }
}
