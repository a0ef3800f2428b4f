/*
 * Keeps the main-scene buildings and their floating prompts in step with building data held by
 * JL_BuildDataManage. Start creates one SceneBuildingPrompt rooted at this transform, subscribes
 * five event handlers, then draws the buildings once. OnDestroy removes the same five handlers and
 * destroys the prompt. SetBuildData walks BuildOpenList, activates each building's scene object,
 * collects the drawable ones and sets their shader, and runs again on build or league updates.
 * DrawBuildIcon switches a building's prompt between a clickable reward icon and a scene prompt
 * bound to a check delegate on PromptManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class JL_MainBuiLdEvent : MonoBehaviour
{
    /// <summary>
    /// Building transforms indexed by Build_ID minus one, so ID 1 is element 0. JL_MainScene copies
    /// all but the last two entries into JL_MainSceneDataManage.
    /// </summary>
    public List<Transform> MainSceneBuildList = new List<Transform>();
    /// <summary>
    /// Rebuilt from scratch on each SetBuildData call. It holds buildings in Open, Lock or Opening
    /// state but not NotOpen ones, even though those are activated too.
    /// </summary>
    public List<Transform> DrawBuildList = new List<Transform>();

    public List<Transform> PlayeMoverPos = new List<Transform>();

    /// <summary>
    /// Prefabs loaded by BuildChange on its first call and kept for later calls.
    /// </summary>
    private GameObject OpenBuildLock_Obj;
    private GameObject OpeningBuild_Obj;

    private Transform TempTransfrom;
    /// <summary>
    /// Shared by DrawBuildIcon, CheckPromptUpdate and DestroyPrompt. It holds both the reward
    /// prompts (BuildReward) and the scene prompts (ScenePromptDataList), keyed by building ID.
    /// </summary>
    private SceneBuildingPrompt TempPrompt;
    
    void Start()
    {
        // Created before InitNetwork subscribes any handler, so the prompt, update and destroy
        // handlers find it set whenever they run.
        TempPrompt = new SceneBuildingPrompt();
        TempPrompt.Init(transform);
        DrawBuildList.Clear();
        
        InitNetwork();

        SetBuildData();
    }

    private void InitNetwork()
    {
        // Each listener added here is removed in OnDestroy with the same event type and generic
        // arguments; keep the two lists matched.
        CSystemEventManager.AddEventListener(ESystemEventType.EN_LEAGUE_FINISH_UPGRADE, UpdateLeagueInfo);

        CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateBuild, UpdateBuild);

        CSystemEventManager.AddEventListener<int>(ESystemEventType.ShowBuildIcon, DrawBuildIcon);

        CSystemEventManager.AddEventListener(ESystemEventType.UpdateMainPlanePrompt, CheckPromptUpdate);
        CSystemEventManager.AddEventListener(ESystemEventType.DestroyMainPlamePrompt, DestroyPrompt);
    }

    void OnDestroy()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.EN_LEAGUE_FINISH_UPGRADE, UpdateLeagueInfo);

        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateBuild, UpdateBuild);

        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateMainPlanePrompt, CheckPromptUpdate);
        CSystemEventManager.RemoveEventListener(ESystemEventType.DestroyMainPlamePrompt, DestroyPrompt);

        CSystemEventManager.RemoveEventListener<int>(ESystemEventType.ShowBuildIcon, DrawBuildIcon);

        // Runs after all listeners are removed, so no handler can reach the prompt after it is
        // destroyed here.
        TempPrompt.Destroy();
    }
    
    /// <summary>
    /// Shows the reward or scene prompt above one building. It needs the JL_UIMainEvent panel under
    /// the UI root, an entry in BuildDataDictionary and a scene transform from GetBulidInID; if any
    /// is missing it returns without changing anything.
    /// </summary>
    private void DrawBuildIcon(int buildID)
    {
        // Any exception from the lookups or component access below lands in the empty catch, so
        // the handler ends silently and the later steps are skipped.
        try
        {
            var parentTransform = UIManager.Instance().transform.Find("JL_UIMainEvent");
            if (parentTransform == null)
            {
                return;
            }

            JL_BuildInfo buildInfo = null;
            if (MonoSingleton<JL_BuildDataManage>.instance.BuildDataDictionary.TryGetValue(buildID, out buildInfo) == true)
            {
                var tempBuildTF = MonoSingleton<JL_BuildDataManage>.instance.GetBulidInID(buildID);
                if (tempBuildTF != null)
                {
                    // Registers the reward prompt for this building. The icon is configured only
                    // if this produced an entry in BuildReward.
                    TempPrompt.RegisterData(buildID, parentTransform, tempBuildTF);

                    if (TempPrompt.BuildReward.ContainsKey(buildID))
                    {
                        var tempSeverOpenEventPanel = TempPrompt.BuildReward[buildID].PromptObj.transform;

                        // The "bc" child carries the collider, tween, sprite and label. A collider
                        // is added only if the child has none.
                        var tempBoxCollider = tempSeverOpenEventPanel.Find("bc").gameObject.GetComponent<BoxCollider>();
                        if (tempBoxCollider == null)
                        {
                            tempBoxCollider = tempSeverOpenEventPanel.transform.Find("bc").gameObject.AddComponent<BoxCollider>();
                        }
                        
                        tempSeverOpenEventPanel.Find("bc").GetComponent<TweenPosition>().enabled = true;
                        // The icon bobs between y 95 and y 105, and this tween is enabled for both
                        // branches below.
                        tempSeverOpenEventPanel.Find("bc").GetComponent<TweenPosition>().from = new Vector3(0, 95, 0);
                        tempSeverOpenEventPanel.Find("bc").GetComponent<TweenPosition>().to = new Vector3(0, 105, 0);

                        // A positive reward count shows the clickable reward icon and hides the
                        // scene prompt. A count of zero or less hides the reward icon and falls
                        // back to the scene prompt.
                        if (buildInfo.BuildRewardNum > 0)
                        {
                           
                            tempBoxCollider.enabled = true;
                            tempBoxCollider.size = new Vector3(81, 81, 81);

                            tempSeverOpenEventPanel.Find("bc").GetComponent<UISprite>().spriteName = "01";
                            tempSeverOpenEventPanel.Find("bc/icon").GetComponent<UISprite>().spriteName = buildInfo.BuildRewardIcon;
                            tempSeverOpenEventPanel.Find("bc/Num").gameObject.SetActive(true);
                            tempSeverOpenEventPanel.Find("bc/Num").GetComponent<UILabel>().text = buildInfo.BuildRewardNum.ToString();
                            tempSeverOpenEventPanel.Find("bc/Num").GetComponent<UILabel>().ProcessText();
                            // Sends the item request for this building's Build_ID. Because onClick
                            // is assigned rather than added to, each call replaces the previous
                            // handler.
                            UIEventListener.Get(tempSeverOpenEventPanel.Find("bc").gameObject).onClick = (obj) =>
                            {
                                MonoSingleton<JL_BuildDataManage>.instance.ROOTSYSTEM_CS_MAJOR_GETITEM(buildInfo.Build_ID);
                            };

                            tempSeverOpenEventPanel.gameObject.SetActive(true);
                            
                            // The reward icon takes the building's slot, so its scene prompt, if
                            // one is registered, is hidden and its tween stopped.
                            var beforePromptData = TempPrompt.ScenePromptDataList;
                            if (beforePromptData.ContainsKey(buildInfo.Build_ID))
                            {
                                var tempInfo = beforePromptData[buildInfo.Build_ID];
                                if (tempInfo != null)
                                {
                                    tempInfo.PromptObj.SetActive(false);
                                    tempInfo.PromptObj.transform.Find("bc").GetComponent<TweenPosition>().enabled = false;
                                }
                            }
                        }
                        else
                        {
                            tempBoxCollider.enabled = false;
                            tempSeverOpenEventPanel.gameObject.SetActive(false);

                            // The scene prompt needs the building transform again; without it no
                            // scene prompt is registered and the method returns.
                            var tempBuild = MonoSingleton<JL_BuildDataManage>.instance.GetBulidInID(buildInfo.Build_ID);

                            if (tempBuild == null)
                            {
                                return;
                            }

                            // Only buildings 1, 7, 9, 10, 11, 14 and 15 get a scene prompt, each
                            // with its own PromptManager check and icon sprite. Any other ID
                            // registers nothing here; for example, ID 3 is left with only the
                            // hidden reward icon.
                            switch (buildInfo.Build_ID)
                            {
                                case 7:
                                    TempPrompt.RegisterData(7, parentTransform, MonoSingleton<PromptManager>.Instance().CheckMysteryTreePrompt, tempBuild, "ShenMiShu_Icom_GuoShi6");
                                    break;
                                case 9:
                                    TempPrompt.RegisterData(9, parentTransform, MonoSingleton<PromptManager>.Instance().CheckCreateFoodPrompt, tempBuild, "YanJY_icon_MeiShi");
                                    break;
                                case 1:
                                    TempPrompt.RegisterData(1, parentTransform, MonoSingleton<PromptManager>.Instance().CheckTreeMoneyCanGetRewardPrompt, tempBuild, "YanJY_icon_JinBi");
                                    break;
                                case 10: //招贤馆
                                    TempPrompt.RegisterData(10, parentTransform, MonoSingleton<PromptManager>.Instance().CheckWuJiang, tempBuild, "mainScene_BottomIcon_WJ");
                                    break;
                                case 11: //兵营
                                    TempPrompt.RegisterData(11, parentTransform, MonoSingleton<PromptManager>.Instance().CheckShiBing, tempBuild, "mainScene_BottomIcon_SB");
                                    break;
                                case 14:
                                    TempPrompt.RegisterData(14, parentTransform, MonoSingleton<PromptManager>.Instance().CheckDianJiangPrompt, tempBuild, "DJ_DianJiangFu");
                                    break;
                                case 15:
                                    TempPrompt.RegisterData(15, parentTransform, MonoSingleton<PromptManager>.Instance().CheckRearchPrompt, tempBuild,"mainScene_Icon_KeYanJiu");
                                    break;
                                default:
                                    break;
                            }

                            // Any scene prompt the building has stays as it is but loses its
                            // bobbing tween, which only the reward icon keeps.
                            var beforePromptData = TempPrompt.ScenePromptDataList;
                            if (beforePromptData.ContainsKey(buildInfo.Build_ID))
                            {
                                var tempInfo = beforePromptData[buildInfo.Build_ID];
                                if (tempInfo != null)
                                {
                                    tempInfo.PromptObj.transform.Find("bc").GetComponent<TweenPosition>().enabled = false;
                                }
                            }
                        }
                    }
                }
            }
        }
        catch
        {
        }
    }
    
    /// <summary>
    /// Refreshes building states in JL_BuildDataManage first, so SetBuildData redraws from
    /// BuildOpenList after that refresh.
    /// </summary>
    private void UpdateLeagueInfo()
    {
        MonoSingleton<JL_BuildDataManage>.instance.BuildStateChange();
        SetBuildData();
    }

    /// <summary>
    /// 建筑有更新
    /// </summary>
    private void UpdateBuild()
    {
        SetBuildData();
    }

    /// <summary>
    /// 初始化建筑信息
    /// </summary>
    public void SetBuildData()
    {
        // Cleared first so that running again after an update does not duplicate entries.
        DrawBuildList.Clear();
        // For each entry, Build_ID selects MainSceneBuildList[Build_ID - 1]; for example, ID 11
        // uses element 10. An ID of 0, or one above the list size, throws an index exception.
        for (int i = 0; i < MonoSingleton<JL_BuildDataManage>.Instance().BuildOpenList.Count; i++)
        {
            int tempidx = MonoSingleton<JL_BuildDataManage>.Instance().BuildOpenList[i].Build_ID;
            BuildState buildState = MonoSingleton<JL_BuildDataManage>.Instance().BuildOpenList[i].BuildNowState;
            switch (buildState)
            {
                case BuildState.Build_Open:
                    DrawBuildList.Add(MainSceneBuildList[tempidx - 1]);
                    MainSceneBuildList[tempidx - 1].gameObject.SetActive(true);
                    BuildChange(MonoSingleton<JL_BuildDataManage>.Instance().BuildOpenList[i].Build_ID, BuildState.Build_Open);
                    break;
                case BuildState.Build_Lock:
                    DrawBuildList.Add(MainSceneBuildList[tempidx - 1]);
                    MainSceneBuildList[tempidx - 1].gameObject.SetActive(true);
                    BuildChange(MonoSingleton<JL_BuildDataManage>.Instance().BuildOpenList[i].Build_ID, BuildState.Build_Lock);
                    break;
                case BuildState.Build_Opening:
                    DrawBuildList.Add(MainSceneBuildList[tempidx - 1]);
                    MainSceneBuildList[tempidx - 1].gameObject.SetActive(true);
                    BuildChange(MonoSingleton<JL_BuildDataManage>.Instance().BuildOpenList[i].Build_ID, BuildState.Build_Opening);
                    break;
                // NotOpen buildings are activated and get the false shader setting but stay out of
                // DrawBuildList.
                case BuildState.Build_NotOpen:
                    MainSceneBuildList[tempidx - 1].gameObject.SetActive(true);
                    BuildChange(MonoSingleton<JL_BuildDataManage>.Instance().BuildOpenList[i].Build_ID, BuildState.Build_NotOpen);
                    break;
            }
        }
        // Raised only after every listed building has been activated and shaded; the build rewards
        // are then refreshed with true.
        CSystemEventManager.Trigger(ESystemEventType.JL_DrawBuildName);
        MonoSingleton<JL_BuildDataManage>.instance.ReshBuildReward(true);
    }

    /// <summary>
    /// Maps a state to ChangeShader: only Build_Open passes true, while Lock, Opening and NotOpen
    /// all pass false.
    /// </summary>
    private void BuildChange(int BuildID, BuildState _BuildState)
    {
        if (OpenBuildLock_Obj == null)
        {
            OpenBuildLock_Obj = Resources.Load("UI/Build_Lock") as GameObject;
        }
        if (OpeningBuild_Obj == null)
        {
            OpeningBuild_Obj = Resources.Load("UI/Build_Opening") as GameObject;
        }
        switch (_BuildState)
        {
            case BuildState.Build_Open:
                MonoSingleton<JL_BuildDataManage>.instance.ChangeShader(true, BuildID);
                break;
            case BuildState.Build_Lock:
                MonoSingleton<JL_BuildDataManage>.instance.ChangeShader(false, BuildID);
                break;
            case BuildState.Build_Opening:
                MonoSingleton<JL_BuildDataManage>.instance.ChangeShader(false, BuildID);
                break;
            case BuildState.Build_NotOpen:
                MonoSingleton<JL_BuildDataManage>.instance.ChangeShader(false, BuildID);
                break;

        }
    }

    private void CheckPromptUpdate()
    {
        if (TempPrompt != null)
        {
            TempPrompt.Trigger();
        }
    }

    private void DestroyPrompt()
    {
        if (TempPrompt != null)
        {
            TempPrompt.Destroy();
        }
    }
}
