/*
 * Places icon prompts over scene buildings, each made from one prefab that Init loads and kept in
 * one of two maps keyed by building id. Every icon gets a UIFollowTarget that projects its target
 * transform from the main camera into the UI camera. BuildReward entries are shown as soon as they
 * are created. ScenePromptDataList entries carry a condition delegate, and they are visible only
 * when that delegate passes and the building's data allows it. Trigger re-runs that test for every
 * entry, and Destroy removes all icons. Init must succeed before either RegisterData overload is
 * used.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneBuildingPrompt {

    /// <summary>
    /// A true result lets a prompt show. It is evaluated at registration and again on every Trigger
    /// call.
    /// </summary>
    public delegate bool CheckPromptCondition();

    public class ScenePromptData
    {
        public GameObject PromptObj;
        //判断能否触发的条件
        public CheckPromptCondition CheckTriggerCondition = null;

        public string ImagePath;
    }

    private bool m_bInit = false;
    private GameObject m_kInitGameObject = null;

    private Dictionary<int, ScenePromptData> m_BuildReward = new Dictionary<int, ScenePromptData>();
    public Dictionary<int, ScenePromptData> BuildReward
    {
        get { return m_BuildReward; }
        private set { m_BuildReward = value; }
    }
    //建筑上出现的icon提示,暂时都用这个，因为资源的位置都设置好了
    private Dictionary<int, ScenePromptData> m_ScenePromptDataList = new Dictionary<int, ScenePromptData>();
    public Dictionary<int, ScenePromptData> ScenePromptDataList
    {
        get { return m_ScenePromptDataList; }
        private set { m_ScenePromptDataList = value; }
    }

    /// <summary>
    /// The result depends only on whether the buildingicon prefab loads. On failure m_bInit stays
    /// false, and the five-argument RegisterData then returns without doing anything.
    /// </summary>
    public bool Init(Transform T)
    {
        m_kInitGameObject = Resources.Load("UI/NewGuide/buildingicon") as GameObject;
        if(m_kInitGameObject != null)
        {
            m_bInit = true;
            return true;
        }
       
        return false;
    }

    /// <summary>
    /// Destroy leaves m_bInit true, but it nulls the prefab, so the guarded overload returns until
    /// Init runs again.
    /// </summary>
    public void Destroy()
    {
        foreach (KeyValuePair<int, ScenePromptData> pair in BuildReward)
        {
            var obj = pair.Value.PromptObj;
            GameObject.Destroy(obj);
        }
        BuildReward.Clear();

        foreach (KeyValuePair<int, ScenePromptData> pair in ScenePromptDataList)
        {
            var obj = pair.Value.PromptObj;
            GameObject.Destroy(obj);
        }
        ScenePromptDataList.Clear();

        m_kInitGameObject = null;

    }

    //注册建筑奖励提示
    public void RegisterData(int buildingId, Transform parent, Transform target)
    {
        // A repeated buildingId is ignored and the first icon is kept. The new icon is named after
        // the id, stays active and has no condition.
        if (!BuildReward.ContainsKey(buildingId))
        {
            var data = new ScenePromptData();
            data.PromptObj = GameObject.Instantiate<GameObject>(m_kInitGameObject);
            data.PromptObj.transform.localScale = Vector3.one;
            data.PromptObj.transform.SetParent(parent, false);
            data.PromptObj.name = buildingId.ToString();

            UIFollowTarget followTarget = data.PromptObj.GetComponent<UIFollowTarget>();
            if (followTarget == null)
            {
                followTarget = data.PromptObj.gameObject.AddComponent<UIFollowTarget>();
            }

            followTarget.gameCamera = Camera.main;
            // An object at UIRoot/2DCamera with a Camera must exist when registering, because it
            // becomes the follower's UI camera.
            var ui2DCamera = GameObject.Find("UIRoot").transform.Find("2DCamera");
            followTarget.uiCamera = ui2DCamera.GetComponent<Camera>();

            followTarget.target = target;

            BuildReward[buildingId] = data;
           
        }
    }
    /// <summary>
    /// 迷雾新增 手指icon
    /// </summary>
    public void RegisterData(int buildingId, Transform parent, CheckPromptCondition checkFunc,Transform target,string Icon)
    {
        if (!m_bInit || m_kInitGameObject == null)
        {
            return;
        }
       
        if (!ScenePromptDataList.ContainsKey(buildingId))
        {
            var data = new ScenePromptData();
            data.CheckTriggerCondition = checkFunc;

            data.PromptObj = GameObject.Instantiate<GameObject>(m_kInitGameObject);
            UIFollowTarget followTarget = data.PromptObj.GetComponent<UIFollowTarget>();
            if (followTarget == null)
            {
                followTarget = data.PromptObj.gameObject.AddComponent<UIFollowTarget>();
            }
            data.PromptObj.transform.localScale = Vector3.one;
            data.PromptObj.transform.SetParent(parent, false);

            followTarget.gameCamera = Camera.main;
            var ui2DCamera = GameObject.Find("UIRoot").transform.Find("2DCamera");
            followTarget.uiCamera = ui2DCamera.GetComponent<Camera>();

            followTarget.target = target;

            Transform icon = data.PromptObj.transform.Find("bc/icon");
            icon.GetComponent<UISprite>().spriteName = Icon;

            // The icon starts hidden. It appears only if the condition holds and the building's
            // entry has BuildRewardNum <= 0 and Build_IsOpen >= 1. For example, reward 0 and open
            // 1 show it; reward 1, or no entry at all, keeps it hidden.
            data.PromptObj.SetActive(false);
            var isTrigger = checkFunc.Invoke();
            if (isTrigger&& MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary.ContainsKey(buildingId) && MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary[buildingId].BuildRewardNum <= 0&&MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary[buildingId].Build_IsOpen>=1)
            {
                data.PromptObj.SetActive(true);
            }
            // Add follows the ContainsKey check, so it never meets a duplicate key.
            ScenePromptDataList.Add(buildingId, data);
        }
    }

    public void Trigger()
    {
        foreach (KeyValuePair<int, ScenePromptData> pair in ScenePromptDataList)
        {
            var data = pair.Value;
            // Each prompt is hidden first and then re-tested with the registration rule. Entries
            // whose building is no longer in BuildDataDictionary therefore end up hidden.
            data.PromptObj.SetActive(false);
            if (data.CheckTriggerCondition.Invoke() && MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary.ContainsKey(pair.Key) && MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary[pair.Key].BuildRewardNum <= 0 && MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary[pair.Key].Build_IsOpen >= 1)
            {
                data.PromptObj.SetActive(true);
            }
        }
    }

}
