/*
 * Shows the league's skills: one wrap-content row per entry in LeagueDataManage's skill list, each
 * drawn by SetSkillAttr. Selection lives in the IsSelect flag on the shared LeagueSkill objects,
 * plus NowSelectSkillData. A click moves the flag and redraws the rows, and the selected row also
 * fills the left detail pane and the right learn and research controls and rebinds their buttons.
 * OnOpen takes a bool in args[0] that gates research and subscribes to JL_UpdateSkillInfo, the
 * same refresh the click uses. OnClose clears the selection flag, unsubscribes and raises
 * JL_UnionSkillPrompt.
 */
using System;
using UnityEngine;


public class UnionTotems : UIWin
{
    private ValvaniaWrapContent WrapContentLog;
    private Transform QuestionPanel;

    /// <summary>
    /// The entry whose IsSelect is set, kept so a click can clear the previous selection. It is
    /// null when the skill list was empty at init.
    /// </summary>
    private LeagueSkill NowSelectSkillData;
    /// <summary>
    /// SkillInfor is the left pane with the selected skill's levels and effects, and
    /// SkillAttrChange is the right pane with the learn and research controls. Both are shared by
    /// all rows and written only for the selected one.
    /// </summary>
    private Transform SkillInfor;
    private Transform SkillAttrChange;
    /// <summary>
    /// Audio source created in OnInit and used for the learn sound.
    /// </summary>
    private AudioSource m_SoundMyAudio;
    /// <summary>
    /// Set from args[0] in OnOpen; when false, the research button only shows a tip.
    /// </summary>
    private bool IsResearch;

    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(base.transform.Find("ColseButton").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.UnionTotems);
        };
        UIEventListener.Get(base.transform.Find("BoxBottom/BtnHelp").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel,null,39250);
        };
        //然后初始化图腾数据
        SkillInfor = transform.Find("BoxBottom/Lift");
        SkillAttrChange = transform.Find("BoxBottom/Right");
        SkillAttrChange.Find("Box1/BtnLearn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48462);//"学习"
        SkillAttrChange.Find("Box2/BtnResearch/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48463);//"研究"

        // The first skill starts out selected, which makes the detail pane fill in on the first
        // draw. With an empty list NowSelectSkillData stays null.
        if (MonoSingleton<LeagueDataManage>.instance.LeagueSkillDataList.Count > 0)
        {
            NowSelectSkillData = MonoSingleton<LeagueDataManage>.instance.LeagueSkillDataList[0];
            NowSelectSkillData.IsSelect = true;
        }
        WrapContentLog = transform.Find("BoxTop/ScrollView/Grid").GetComponent<ValvaniaWrapContent>();
        WrapContentLog.onInitializeItem = InitializeItemLog;
        // One row per skill, counted when OnInit runs.
        WrapContentLog.Init(0, MonoSingleton<LeagueDataManage>.instance.LeagueSkillDataList.Count);

        // An empty GameObject under MainContainer/AddAudio carries the AudioSource for the learn
        // sound.
        GameObject Go = new GameObject();
        Go.transform.SetParent(transform.Find("MainContainer/AddAudio"), false);
        Go.AddComponent<AudioSource>();
        m_SoundMyAudio = Go.GetComponent<AudioSource>();
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        // args[0] must be a boxed bool; empty args or another type throws here.
        IsResearch = (bool)args[0];
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateSkillInfo, UpdateSkillInfo);
    }

    protected override void OnClose()
    {
        base.OnClose();
        if (NowSelectSkillData != null)
        {
            // IsSelect lives on the manager's shared LeagueSkill objects, so it is cleared on
            // close.
            NowSelectSkillData.IsSelect = false;
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_UnionSkillPrompt);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateSkillInfo, UpdateSkillInfo);
    }

    private void UpdateSkillInfo(object obj)
    {
        // Updates the skill prompt state, then redraws the rows, which also refills both panes
        // from the selected row.
        MonoSingleton<PromptManager>.instance.UnionSkillPro();
        WrapContentLog.RefreshChildData();
    }
    
    //技能列表
    private void InitializeItemLog(GameObject obj, int index, int DataIndex)
    {
        // Out-of-range data indexes are skipped, leaving that row's node as it was.
        if (DataIndex >= 0 && DataIndex < MonoSingleton<LeagueDataManage>.instance.LeagueSkillDataList.Count)
        {
            SetSkillAttr(obj.transform, MonoSingleton<LeagueDataManage>.instance.LeagueSkillDataList[DataIndex]);
        }
    }
    
    //设置技能属性
    private void SetSkillAttr(Transform T, LeagueSkill data)
    {
        // Missing data logs an error and leaves the node unchanged.
        if(data == null || data.SkillData == null)
        {
            Logger.LogError("联盟技能界面，技能数据读取失败。");
            return;
        }
        // The selected entry is drawn at 1.3 scale and all others at 1.
        T.localScale = data.IsSelect ? new Vector3(1.3f, 1.3f, 1.3f) : Vector3.one;
        T.GetComponent<UISprite>().spriteName = data.SkillData.GetProperty<string>(PID.Bottom);
        T.Find("Tips").GetComponent<UILabel>().text = data.SkillData.GetProperty<string>(PID.Name);
        T.Find("Lv").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4081), data.SkillLv, data.SkillResearchLv);
        T.Find("Icon").GetComponent<UISprite>().spriteName = data.SkillData.GetProperty<string>(PID.Icon);
        // The lock shows while the league level is below the skill's OpenLv.
        T.Find("Lock").gameObject.SetActive(MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv < data.OpenLv);
        T.Find("Prompt").gameObject.SetActive(data.IsShowPrompt);

        // Moves the selection: clears the old flag, sets this one and redraws, so the old row
        // shrinks and the panes refill from this entry. The lock does not block selection.
        UIEventListener.Get(T.gameObject).onClick = delegate (GameObject obj)
        {
            if (NowSelectSkillData != null)
            {
                NowSelectSkillData.IsSelect = false;
            }
            data.IsSelect = true;
            NowSelectSkillData = data;
            UpdateSkillInfo(null);
        };
        //更改技能信息
        if (data.IsSelect)
        {
            //左边属性展示
            SkillInfor.Find("Name").GetComponent<UILabel>().text = data.SkillData.GetProperty<string>(PID.Name);
            // Only the selected row writes the shared panes, so they change only when that row is
            // drawn.
            SkillInfor.Find("Name/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4075);
            SkillInfor.Find("Name/DESC").GetComponent<UILabel>().text = data.SkillData.GetProperty<string>(PID.Purpose);
            SkillInfor.Find("LearnLv").GetComponent<UILabel>().text = data.SkillLv.ToString();
            SkillInfor.Find("LearnLv/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4076);
            SkillInfor.Find("ResearchLv").GetComponent<UILabel>().text = data.SkillResearchLv.ToString();
            SkillInfor.Find("ResearchLv/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4077);
            // Shows the league level the next research level requires. At the last research level
            // (no NextSkillResearchData), the number is empty and the tip switches to text 4082,
            // the same text used below when there is no next effect.
            SkillInfor.Find("ResearchLv/Limit").GetComponent<UILabel>().text = data.NextSkillResearchData == null ? string.Empty : data.NextSkillResearchData.GetProperty<int>(PID.UnionLevel).ToString();
            SkillInfor.Find("ResearchLv/Limit/LimitTips").GetComponent<UILabel>().text = data.NextSkillResearchData == null ? Config.instance.GetTextById(4082) : Config.instance.GetTextById(4078);
            SkillInfor.Find("Effect/DESC").GetComponent<UILabel>().text = data.SkillData.GetProperty<string>(PID.Description);
            SkillInfor.Find("Effect/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4079);
            SkillInfor.Find("NextEffect/DESC").GetComponent<UILabel>().text = data.NextSkillData == null ? Config.instance.GetTextById(4082) : data.NextSkillData.GetProperty<string>(PID.Description);
            SkillInfor.Find("NextEffect/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4080);

            // LearnPrice is the next learn level's Price and shows only when a next level exists;
            // at max, the price line is hidden and the learn button greyed.
            int LearnPrice = 0;
            //右边操作区域展示
            //学习
            if (data.NextSkillData != null)
            {
                LearnPrice = data.NextSkillData.GetProperty<int>(PID.Price);
                SkillAttrChange.Find("Box1/Item1").GetComponent<UILabel>().text = LearnPrice.ToString();
                SkillAttrChange.Find("Box1/Item1").gameObject.SetActive(true);
            }
            else
            {
                SkillAttrChange.Find("Box1/Item1").gameObject.SetActive(false);
            }
            Utils.GreyObject(SkillAttrChange.Find("Box1/BtnLearn"), data.NextSkillData == null, true);

            //封装后的数据结构
            BaseItem _ItemData = MonoSingleton<ShopDataManager>.instance.GetItemData(data.SkillData.GetProperty<int>(PID.CostType));
            //道具icon
            if (_ItemData != null)
            {
                // Set only when the cost item from the current level's CostType is found;
                // otherwise the icon and name keep earlier values.
                SkillAttrChange.Find("Box1/Item1/Icon").GetComponent<UISprite>().spriteName = _ItemData.ItemIcon;
                SkillAttrChange.Find("Box1/Item1/Tips").GetComponent<UILabel>().text = _ItemData.ItemName() + ":";//道具名称
            }
                        
            // The activity cost of the next learn level, or of the current level once learning is
            // maxed.
            int LearnCost = data.NextSkillData == null ? data.SkillData.GetProperty<int>(PID.LearnCost) : data.NextSkillData.GetProperty<int>(PID.LearnCost);
            SkillAttrChange.Find("Box1/Item2").GetComponent<UILabel>().text = LearnCost.ToString();
            SkillAttrChange.Find("Box1/Item2/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4083);

            //学习按钮点击
            UIEventListener.Get(SkillAttrChange.Find("Box1/BtnLearn").gameObject).onClick = delegate (GameObject obj)
            {
                // Learning cannot pass the research level: research 3 with learn 3 is refused,
                // while research 4 with learn 3 goes on.
                if(data.SkillResearchLv <= data.SkillLv)
                {
                    UITipManager.Instance().ShowPopupsById(37236);//技能已达研究等级上限
                    return;
                }
                // The player's own activity (NowMyActive) must cover LearnCost. Then
                // CheckCostCondition checks the next level's Price in the currency whose id is the
                // cost item's ItemID.
                if (MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.NowMyActive >= LearnCost)
                {
                    if (Utils.CheckCostCondition((CurrencyType)_ItemData.ItemID, data.NextSkillData.GetProperty<int>(PID.Price)))
                    {
                        // The success tip, effect and sound follow the request right away, without
                        // waiting for a reply.
                        UITipManager.Instance().ShowPopupsById(3161);
                        MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_LEARN_MYFACIONT_SKILL(data.SkillID);
                        PlayMagic("ui_3073", "@", base.transform, delegate (GameObject effect)
                        {
                            effect.transform.localPosition = new Vector3(0, 0, 0);
                        });

                        if (m_SoundMyAudio != null)
                        {
                            // Sound settings for id 134 are looked up twice, once for the pack and
                            // once for the sound name.
                            Utils.PlayEffectSound(m_SoundMyAudio, Utils.SetSoundTypeID(134).GetProperty<string>(PID.Pack, string.Empty), Utils.SetSoundTypeID(134).GetProperty<string>(PID.SoundName, string.Empty));
                        }
                    }
                }
                else
                {
                    UITipManager.Instance().ShowPopupsById(37235);//洲活力不足                    
                }

            };

            //研究
            int ResearchCost = data.NextSkillResearchData == null ? data.SkillResearchData.GetProperty<int>(PID.ResearchCost) : data.NextSkillResearchData.GetProperty<int>(PID.ResearchCost);
            // Research cost is the league activity needed for the next research level, or for the
            // current one when research is maxed.
            SkillAttrChange.Find("Box2/Item1").GetComponent<UILabel>().text = ResearchCost.ToString();
            SkillAttrChange.Find("Box2/Item1/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4084);

            //研究按钮点击
            UIEventListener.Get(SkillAttrChange.Find("Box2/BtnResearch").gameObject).onClick = delegate (GameObject obj)
            {
                // Research needs three things, checked in order: IsResearch from OnOpen; a league
                // level strictly above the current research level's UnionLevel (level 5 against 5
                // is refused, 6 passes); and league activity (NowLeagueActive) covering
                // ResearchCost.
                if (!IsResearch)
                {
                    UITipManager.Instance().ShowPopupsById(37238);//没有成员在研究
                    return;
                }
                if (MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv <= data.SkillResearchData.GetProperty<int>(PID.UnionLevel))
                {
                    UITipManager.Instance().ShowPopupsById(37239);//联盟等级不足
                    return;
                }
                if (MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.NowLeagueActive >= ResearchCost)
                {
                    // Sends the research request, then shows the success tip and effect
                    // immediately.
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_LEARN_FACIONT_SKILL(data.SkillID);
                    UITipManager.Instance().ShowPopupsById(3162);//研究成功
                    PlayMagic("ui_3074", "@", base.transform, delegate (GameObject effect)
                    {
                        effect.transform.localPosition = new Vector3(0, 0, 0);
                    });
                }
                else
                {
                    UITipManager.Instance().ShowPopupsById(37237);//联盟活力不足
                }

            };
        }
    }
}
