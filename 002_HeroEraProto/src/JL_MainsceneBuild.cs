/*
 * Handles one scene building, identified by BuildID. Start caches the In and Out children under
 * BuildModel and subscribes to JL_GetBuildAward, and OnDestroy unsubscribes. Award messages for
 * other buildings are ignored; matching ones are turned into reward records and a joined string of
 * hero names, which are sent to ChatDataManager. OnEnter and OnExit toggle the In and Out visuals,
 * and ClickBuild forwards clicks to JL_BuildDataManage.
 */
using UnityEngine;
using System.Collections.Generic;

public class JL_MainsceneBuild : MonoBehaviour
{
    public int BuildID;
    public List<string> NormalShaderList = new List<string>();

    private TweenPosition _TweenPosition;
    public bool IsNormal = true;
    private Transform TempIn;
    private Transform TempOut;
    // Use this for initialization
    void Start()
    {
        TempIn = transform.Find("BuildModel/In");
        TempOut = transform.Find("BuildModel/Out");
        CSystemEventManager.AddListener(ESystemEventType.JL_GetBuildAward, GetBuildAward);
    }

    private void OnDestroy()
    {
        CSystemEventManager.RemoveListener(ESystemEventType.JL_GetBuildAward, GetBuildAward);
    }

    /// <summary>
    /// 获得建筑奖励
    /// </summary>
    /// <param name="obj"></param>
    private void GetBuildAward(object obj)
    {
        // The payload is cast without a check, so the event must carry a ScBuildWardItem. Every
        // building receives the event and filters by buildid.
        HeroEraProto.ScBuildWardItem HeroLst = (HeroEraProto.ScBuildWardItem)obj;
        if (BuildID != HeroLst.buildid)
        {
            return;
        }

        // An empty award list sends no record at all.
        if (HeroLst.award_item_array.Count > 0)
        {
            List<RewardsRecord> tempLst = new List<RewardsRecord>();
            for (int i = 0; i < HeroLst.award_item_array.Count; i++)
            {
                RewardsRecord tempData = new RewardsRecord();
                tempData.itemID = HeroLst.award_item_array[i].itemID;
                tempData.itemCount = HeroLst.award_item_array[i].itemCount;
                tempLst.Add(tempData);
            }

            string HeroName = string.Empty;

            for (int i = 0; i < HeroLst.hero_id.Count; i++)
            {
                var hero = (HeroUnit)MonoSingleton<RoleUnitDataManage>.instance.GetUnit(HeroLst.hero_id[i]);
                if (hero != null)
                {
                    // Joins the names of heroes that GetUnit still finds, using "、" as the
                    // separator; for example, A then B gives "A、B", and an unknown ID is skipped.
                    HeroName = (HeroName == string.Empty ? string.Empty : HeroName + "、") + hero.HeroData.Hero_Name;
                }
            }
            // The record ID is BuildID plus 100; for example, building 5 reports 105.
            MonoSingleton<ChatDataManager>.instance.UpdateMainUIRewardsRecord_InBuild(BuildID + 100, MonoSingleton<JL_BuildDataManage>.instance.BuildDataDictionary[BuildID].Build_Name, HeroName, tempLst);
        }
    }

    public void OnEnter()
    {
        if (TempIn != null)
            TempIn.gameObject.SetActive(true);
        if (TempOut != null)
            TempOut.gameObject.SetActive(false);
    }

    public void OnExit()
    {
        JL_BuildInfo tempInfo = MonoSingleton<JL_BuildDataManage>.instance.BuildDataDictionary[BuildID];
        // Decrements the shared count in BuildDataDictionary; only the local copy is clamped to 0.
        // A count of 1 becomes 0, which hides In and shows Out. A count of 2 becomes 1, which
        // keeps In shown.
        int Build_PlayerNumTemp = tempInfo.Build_In_PlayerNum = tempInfo.Build_In_PlayerNum - 1;
        Build_PlayerNumTemp = Build_PlayerNumTemp >= 0 ? Build_PlayerNumTemp : 0;
        if (TempIn != null)
            TempIn.gameObject.SetActive(Build_PlayerNumTemp > 0);
        if (TempOut != null)
            TempOut.gameObject.SetActive(Build_PlayerNumTemp <= 0);
    }
    public void UpdateBuildEffectsRender()
    {

    }
    public void ClickBuild()
    {
        // Buildings with an ID above 16 pass their BuildModel transform; IDs up to 16 pass null.
        if (BuildID > 16)
        {
            MonoSingleton<JL_BuildDataManage>.instance.OnClickBuild(BuildID, transform.Find("BuildModel"));
        }
        else
        {
            MonoSingleton<JL_BuildDataManage>.instance.OnClickBuild(BuildID, null);
        }
    }
}
