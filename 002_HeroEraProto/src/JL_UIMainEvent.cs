/*
 * Drives the floating name tags over the main scene: building name plates, the king's name and
 * per-city country tags, each pinned to a world object through UIFollowTarget. OnOpen subscribes
 * the handlers to system events and OnClose removes them; the handlers only run between those
 * calls. AddFollow is the shared step that binds a tag to its world target and turns following on.
 * City tags come from a pool kept both as a list and as a dictionary keyed by city ID, and each
 * pooled tag's GameObject name holds that ID. GetNamePool reuses or creates a tag, and
 * UpdateCountryName fills it from CountryBattleManage data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/*
 * 游戏玩法界面
 **/

public class JL_UIMainEvent : UIWin {

    /// <summary>
    /// Static, so the list is shared by every instance of this window. OnClose disables, destroys
    /// and removes each entry, leaving it empty.
    /// </summary>
    public static List<GameObject> UIEventList = new List<GameObject>();
    /// <summary>
    /// Entry i is the name plate for building ID i + 1. Each plate needs "Sprite" and "Lock"
    /// children.
    /// </summary>
    public List<Transform> UIEventBuildNameList = new List<Transform>();

    /// <summary>
    /// 判断UI深度排序算法
    /// </summary>
    private int TempDeph = 0;

    private Transform KingInfo;
    private Transform FollowTarget;

    /// <summary>
    /// 玩家国名称的字符
    /// </summary>
    private String KingName = String.Empty;

    /// <summary>
    /// 当前玩家的国家前缀
    /// </summary>
    private Transform CountryName;

    /// <summary>
    /// 当前玩家的国家前缀缓存池
    /// </summary>
    private List<Transform> CountryNameList = new List<Transform>();

    /// <summary>
    /// 当前玩家的国家前缀缓存字典
    /// </summary>
    private Dictionary<int, Transform> CountryNameDic = new Dictionary<int, Transform>();

    /// <summary>
    /// 当前留言板的特效
    /// </summary>
    private GameObject EffictObj = null;

    protected override void OnInit()
    {
        base.OnInit();

        // The panel depth is set to -1 both here and on every OnOpen.
        GetComponent<UIPanel>().depth = -1;
        for (int i = 0; i < UIEventBuildNameList.Count; ++i)
        {
            UIFollowTarget Tween = UIEventBuildNameList[i].GetComponent<UIFollowTarget>();
            // A UIFollowTarget is added only where the plate lacks one. IsVisibleChild is set
            // false only on components added here.
            if (Tween == null)
            {
                Tween = UIEventBuildNameList[i].gameObject.AddComponent<UIFollowTarget>();
                Tween.IsVisibleChild = false;
            }
            // Every plate starts hidden and not following; AddMainSceneBuildName or PlayPratical
            // binds it later.
            Tween.enabled = false;
            UIEventBuildNameList[i].Find("Sprite").gameObject.SetActive(false);
            UIEventBuildNameList[i].Find("Lock").gameObject.SetActive(false);
        }

        KingInfo = transform.Find("BuildNameManage/KingInfo");
        KingInfo.GetComponent<UIFollowTarget>().enabled = false;

        // Prefab used as the template for every pooled city tag that GetNamePool creates.
        CountryName = Resources.Load<Transform>("UI/CountryInfo");

        // The effect arrives in a callback, so EffictObj stays null until that runs. It is stored
        // inactive and only cloned later by PlayPratical.
        PlayMagic("base_2020", "@", transform, (x) =>
        {
            EffictObj = x;
            EffictObj.gameObject.SetActive(false);
        });

    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        CSystemEventManager.AddEventListener(ESystemEventType.JL_DrawBuildName, AddMainSceneBuildName);
        CSystemEventManager.AddEventListener<String>(ESystemEventType.JL_UpdateKingName, UpdateKingName);
        
        CSystemEventManager.AddEventListener<int, Transform>(ESystemEventType.JL_DrawCountryName, DrawCountryName);
        CSystemEventManager.AddEventListener<int>(ESystemEventType.JL_UpdateCountryName, UpdateCountryName);
        CSystemEventManager.AddEventListener<Boolean>(ESystemEventType.UpdateCameraPos, UpdateCameraPos);

        CSystemEventManager.AddEventListener(ESystemEventType.DrawKinName, DrawKinName);
        CSystemEventManager.AddEventListener<int>(ESystemEventType.GetRewardPratical, PlayPratical);

        GetComponent<UIPanel>().depth = -1;
        // An empty KingName means no name has come through UpdateKingName yet, so rank data is
        // requested from the server.
        if (KingName == String.Empty)
        {
            PvpDataManager.instance.AskServerRankData_TianTi();
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Each entry is removed as it is destroyed, and i is stepped back so the next entry, which
        // shifts into slot i, is not skipped.
        for (int i = 0; i < UIEventList.Count; i++)
        {
            UIEventList[i].GetComponent<UIFollowTarget>().enabled = false;
            Destroy(UIEventList[i]);
            UIEventList.Remove(UIEventList[i]);
            i--;
        }

        CSystemEventManager.RemoveEventListener<int>(ESystemEventType.GetRewardPratical, PlayPratical);
        CSystemEventManager.RemoveEventListener(ESystemEventType.DrawKinName, DrawKinName);
        
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_DrawBuildName, AddMainSceneBuildName);
        CSystemEventManager.RemoveEventListener<String>(ESystemEventType.JL_UpdateKingName, UpdateKingName);
        
        CSystemEventManager.RemoveEventListener<int, Transform>(ESystemEventType.JL_DrawCountryName, DrawCountryName);
        CSystemEventManager.RemoveEventListener<int>(ESystemEventType.JL_UpdateCountryName, UpdateCountryName);
        CSystemEventManager.RemoveEventListener<Boolean>(ESystemEventType.UpdateCameraPos, UpdateCameraPos);
    }

    /// <summary>
    /// 离开战役地图，将显示地名的物体全部隐藏
    /// </summary>
    private void UpdateCameraPos(Boolean IsShow)
    {
        // Only false does anything: it hides every pooled city tag. True leaves the tags as they
        // are.
        if (!IsShow)
        {
            for (int i = 0; i < CountryNameList.Count; i++)
            {
                CountryNameList[i].gameObject.SetActive(IsShow);
            }
        }
    }

    private void DrawKinName()
    {
        // Re-runs UpdateKingName with the stored name; it is also the method the 3-second Invoke
        // retry calls.
        UpdateKingName(KingName);
    }

    private void UpdateKingName(String name)
    {
        // The name is stored before the target lookup, so a retry still shows it.
        KingName = name;
        // The target is found once and cached. If the scene object is missing, the update retries
        // every 3 seconds until it appears.
        if (FollowTarget == null)
        {
            GameObject Temp = GameObject.Find("Map/Build_19/BoxCollider/BuildNamePos_2");
            if (Temp == null)
            {
                Invoke("DrawKinName", 3f);
                return;
            }
            FollowTarget = Temp.transform;
        }

        AddFollow(KingInfo, FollowTarget);
        KingInfo.Find("RoleName").GetComponent<UILabel>().text = name;
    }

    private void DrawCountryName(int CityID, Transform target)
    {
        // The tag is bound to its target before it is filled; UpdateCountryName then decides
        // whether it is shown.
        AddFollow(GetNamePool(CityID), target);
        UpdateCountryName(CityID);
    }

    /// <summary>
    /// Returns the city's own tag if it has one, else the first inactive pooled tag. A new one is
    /// created only when every tag in the pool is active.
    /// </summary>
    private Transform GetNamePool(int CityID)
    {
        Transform T = null;
        // A dictionary entry whose Transform has been destroyed compares equal to null in Unity,
        // so it falls through to the pool search.
        if (CountryNameDic.TryGetValue(CityID, out T) && T != null)
            return T;
        for (int i = 0; i < CountryNameList.Count; i++)
        {
            T = CountryNameList[i];
            if (T != null && !T.gameObject.activeSelf)
            {
                // The old city ID is read back from the tag's name, since each pooled tag is named
                // after the city it shows. For example, tag "7" reused for city 12 drops key 7 and
                // is stored under 12.
                CountryNameDic.Remove(int.Parse(T.name));
                T.name = CityID.ToString();
                CountryNameDic[CityID] = T;
                // Clearing the target makes the next AddFollow bind the tag to the new city's
                // position; AddFollow keeps any target that is already set.
                T.GetComponent<UIFollowTarget>().target = null;
                return T;
            }
        }
        GameObject TempGo = GameObject.Instantiate(CountryName.gameObject);
        T = TempGo.transform;
        T.name = CityID.ToString();
        T.parent = transform;
        T.localScale = Vector3.one;
        CountryNameList.Add(T);
        // New and reused tags are both registered under the city ID they now show.
        CountryNameDic[CityID] = T;
        return T;
    }

    private void UpdateCountryName(int CityID)
    {
        Transform T = null;
        if (CountryNameDic.TryGetValue(CityID, out T))
        {
            // If the city is unknown, the tag is hidden (the final else branch).
            CityData Data = CountryBattleManage.instance.GetCity(CityID);
            if (Data != null)
            {
                UISprite Flag = T.Find("Flag").GetComponent<UISprite>();
                Flag.spriteName = CountryBattleManage.instance.GetCityFlag(CityID);
                // The flag shows only when AffiliationCountry is 4 or less.
                Flag.gameObject.SetActive(Data.AffiliationCountry <= 4);
                T.Find("Name").GetComponent<UILabel>().text = Data.Name;
                T.Find("OnFighting").gameObject.SetActive(Data.IsFighting);
                // "Me" marks the city the player occupies, matching either of the two occupy IDs.
                T.Find("Me").gameObject.SetActive(CityID == CountryBattleManage.instance.MyData.OccupyMirrorID || CityID == CountryBattleManage.instance.MyData.OccupyReallyID);

                if (CountryBattleManage.instance.GetCity(CityID).AffiliationCountry == CountryBattleManage.instance.MyData.MyCountryType)
                {
                    if (CountryBattleManage.instance.MyData.CityTime != null)
                    {
                        // CityTime is indexed by CityID - 1, so city IDs are taken as starting at
                        // 1.
                        Int32 AwardIedms = CountryBattleManage.instance.GetCityAwardNum(CountryBattleManage.instance.MyData.AwardTime, CountryBattleManage.instance.MyData.CityTime[CityID - 1]);

                        BaseItem Item = ShopDataManager.instance.GetItemData(Data.Reward[0]);
                        if (CountryBattleManage.instance.MyData.State == 1 || CountryBattleManage.instance.MyData.State == 2)
                        {
                            T.Find("ItemReward").gameObject.SetActive(false);
                        }
                        else
                        {
                            T.Find("ItemReward").gameObject.SetActive(AwardIedms > 0);
                        }


                        if (Item != null)
                        {
                            
                            // Amount = Reward[1] × AwardIedms × (1 + tech ResourceAdd/100 + office
                            // AddResource/100), truncated to int. For example, 10 × 3 × (1 +
                            // 20/100 + 10/100) = 39.
                            int numItem = (int)(Data.Reward[1] * AwardIedms * (1 + CountryBattleManage.instance.CnTechDictionary[CountryBattleManage.instance.GetMyCityNum(0)].ResourceAdd / 100f + CountryBattleManage.instance.GetCountryOfficeData(CountryBattleManage.instance.MyData.OfficeId).AddResource / 100f));

                            // A zero or negative amount hides the reward, but the icon and number
                            // below are still filled.
                            if (numItem <= 0)
                            {
                                T.Find("ItemReward").gameObject.SetActive(false);
                            }

                            T.Find("ItemReward").GetComponent<UISprite>().spriteName = Item.ItemIcon;
                            T.Find("ItemReward/Num").GetComponent<UILabel>().text = numItem.ToString();
                            // Assigning onClick replaces the earlier handler, so repeated updates
                            // do not stack clicks.
                            UIEventListener.Get(T.Find("ItemReward").gameObject).onClick = (obj) =>
                            {
                                CountryBattleManage.instance.CROSS_SERVER_CS_GETCROSSAWARD(3); 
                            };
                        }
                    }
                }
                else
                {
                    T.Find("ItemReward").gameObject.SetActive(false);
                }
                // CountryCityState is also indexed by CityID - 1.
                if (CountryBattleManage.instance.MyData.State == 3 && CountryBattleManage.instance.MyData.CountryCityState[CityID - 1] != 0)
                {
                    // Returning early here skips the border check; the tag is shown first.
                    if (CountryBattleManage.instance.GetCity(CityID).CityType != 1 && CountryBattleManage.instance.GetCity(CityID).CityType != 2)
                    {
                        T.gameObject.SetActive(true);
                        return;
                    }
                    // OnFighting is switched on if any bordering city belongs to another country;
                    // this loop never switches it off.
                    for (int j = 0; j < Data.BorderCity.Length; j++)
                    {
                        if (CountryBattleManage.instance.GetCity(Data.BorderCity[j]).AffiliationCountry != Data.AffiliationCountry)
                        {
                            T.Find("OnFighting").gameObject.SetActive(true);
                        }
                    }
                }
                else
                {
                    T.Find("OnFighting").gameObject.SetActive(false);
                }
                T.gameObject.SetActive(true);
            }
            else
            {
                T.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Target and cameras are set only when no target is bound yet; later calls just re-enable
    /// following on the existing target.
    /// </summary>
    private void AddFollow(Transform T, Transform Target)
    {
        UIFollowTarget UFT = T.GetComponent<UIFollowTarget>();
        if (UFT.target == null)
        {
            UFT.gameCamera = Camera.main;
            // The UI camera is looked up under UIRoot/2DCamera only when none is assigned.
            UFT.uiCamera = (UFT.uiCamera == null) ? GameObject.Find("UIRoot").transform.Find("2DCamera").GetComponent<Camera>() : UFT.uiCamera;
            UFT.target = Target;
        }
        UFT.enabled = true;
    }

    private void PlayPratical(int buildId)
    {
        for (int i = 0; i < UIEventBuildNameList.Count; ++i)
        {
            // Every plate is rebound, not only the one for buildId, because building IDs map to
            // plates by position (ID = i + 1).
            AddFollow(UIEventBuildNameList[i], MonoSingleton<JL_BuildDataManage>.instance.GetBulidInID(i + 1).Find("BoxCollider/BuildNamePos_" + (i + 1)).transform);
            if (buildId == i +1)
            {
                // The clone is parented to the plate with worldPositionStays false, so
                // localPosition (2, 95) sits relative to the plate. It is activated because the
                // template is stored inactive, and destroyed after 3 seconds.
                GameObject nameAni = GameObject.Instantiate(EffictObj, UIEventBuildNameList[i], false) as GameObject;
                nameAni.gameObject.SetActive(true);
                nameAni.transform.localPosition = new Vector3(2f, 95f, 0f);
                GameObject.Destroy(nameAni, 3f);
            }
        }
    }

    private void AddMainSceneBuildName()
    {
        for (int i = 0; i < UIEventBuildNameList.Count; ++i)
        {
            AddFollow(UIEventBuildNameList[i], MonoSingleton<JL_BuildDataManage>.instance.GetBulidInID(i + 1).Find("BoxCollider/BuildNamePos_" + (i + 1)).transform);
            // A building ID present in NowOpenBuildDictionary gets the normal sprite; any other
            // gets the lock icon.
            if (MonoSingleton<JL_BuildDataManage>.instance.NowOpenBuildDictionary.ContainsKey(i + 1))
            {
                UIEventBuildNameList[i].Find("Sprite").gameObject.SetActive(true);
                UIEventBuildNameList[i].Find("Lock").gameObject.SetActive(false);
            }
            else
            {
                UIEventBuildNameList[i].Find("Sprite").gameObject.SetActive(false);
                UIEventBuildNameList[i].Find("Lock").gameObject.SetActive(true);
            }
        }
    }

    private void DelMainSceneBuildName()
    {
        for (int i = 0; i < UIEventBuildNameList.Count; ++i)
        {
            // Turning off UIFollowTarget stops the plate following, and both icons are hidden,
            // matching the state OnInit leaves.
            UIFollowTarget UFT = UIEventBuildNameList[i].GetComponent<UIFollowTarget>();
            UFT.enabled = false;
            UFT.transform.Find("Sprite").gameObject.SetActive(false);
            UFT.transform.Find("Lock").gameObject.SetActive(false);
        }
    }
}
