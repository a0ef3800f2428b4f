/*
 * Shows a timed reward window whose layout follows two flags on MoneyTreeDataManager: RewardFinish
 * and CanGetReward. OnInit finds the child widgets, fills localized labels, adds an AudioSource
 * child, wires the close and confirm clicks, and loads a hidden particle effect. OnOpen refreshes
 * the layout and subscribes to two system events, and OnClose unsubscribes them. The CanReward
 * event re-runs the refresh, and the GetReward event shows and plays the particle.
 */
using UnityEngine;

public class MoneyTreePanel : UIWin
{
    //确定按钮
    private Transform m_confirmBtn;
    //提示语
    private Transform m_reward;
    //关闭按钮
    private Transform m_closeBtn;
    //时间面板
    private Transform m_scheduleReward;
    //领取面板
    private Transform m_canReward;
    //领取完成面板
    private Transform m_rewardFinish;

    /// <summary>
    /// 声音
    /// </summary>
    UnityEngine.AudioSource m_SoundMyAudio = null;

    protected override void OnClose()
    {
        base.OnClose();

        // Listeners added in OnOpen are removed here, so a closed window no longer handles reward
        // events.
        CSystemEventManager.RemoveEventListener(ESystemEventType.MoneyTree_CanReward,
            new CSystemEventManager.EventCallBack(MoneyTree_CanReward));

        CSystemEventManager.RemoveEventListener(ESystemEventType.MoneyTree_GetReward,
            new CSystemEventManager.EventCallBack(MoneyTree_GetReward));
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_confirmBtn = transform.Find("Layer/ConfirmBtn");
        m_confirmBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48614);

        m_closeBtn = transform.Find("Layer/CloseBtn");
        m_reward = transform.Find("Layer/Reward");
        m_reward.Find("Tag").GetComponent<UILabel>().text = Config.instance.GetTextById(4041);

        m_scheduleReward = transform.Find("Layer/ScheduleReward");
        m_scheduleReward.Find("Time/Tag").GetComponent<UILabel>().text = Config.instance.GetTextById(4040);

        m_canReward = transform.Find("Layer/CanReward");
        m_canReward.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4039);

        m_rewardFinish = transform.Find("Layer/RewardFinish");

        // Child object that carries the AudioSource for the confirm click sound; SetParent with
        // false keeps its local transform under this window.
        GameObject SoundPlay_Object = new GameObject();
        SoundPlay_Object.transform.SetParent(transform, false);
        SoundPlay_Object.AddComponent<AudioSource>();
        m_SoundMyAudio = SoundPlay_Object.GetComponent<AudioSource>();

        UIEventListener.Get(m_closeBtn.gameObject).onClick = delegate (GameObject go)
        {
            UIManager.Instance().CloseWindow(ID);
        };

        UIEventListener.Get(m_confirmBtn.gameObject).onClick = delegate (GameObject go)
        {
            // The sound is skipped if no AudioSource is present, but the fetch request below is
            // still sent.
            if (m_SoundMyAudio != null)
            {
                Utils.PlayEffectSound(m_SoundMyAudio, "Effect", "MoneyTreePanel");
            }
            MonoSingleton<MoneyTreeDataManager>.instance.ROOTSYSTEM_CS_ONLINE_REWARD_FETCH();
        };

        //魔法效果
        PlayMagic("ui_3047", "@", transform, (GameObject go) =>
        {
            // Kept in the field used by MoneyTree_GetReward, hidden until that event arrives, and
            // placed 40 units below the window centre.
            particle = go;
            go.SetActive(false);
            go.transform.localPosition = new Vector3(0, -40);
        });
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        // The layout is set from the current flags first, and later flag changes arrive through
        // the CanReward listener added below.
        RefershState();

        CSystemEventManager.AddEventListener(ESystemEventType.MoneyTree_CanReward,
            new CSystemEventManager.EventCallBack(MoneyTree_CanReward));

        CSystemEventManager.AddEventListener(ESystemEventType.MoneyTree_GetReward,
           new CSystemEventManager.EventCallBack(MoneyTree_GetReward));
    }

    GameObject particle;
    void MoneyTree_GetReward()
    {
        // The effect starts inactive after loading, so it must be activated before Play can be
        // seen.
        particle.SetActive(true);
        ParticleSystem ps = Utils.SafeGetComponent<ParticleSystem>(particle);
        ps.Play();
    }


    void MoneyTree_CanReward()
    {
        RefershState();
    }

    /// <summary>
    /// 刷新状态
    /// </summary>
    void RefershState()
    {
        // For example, RewardFinish false and CanGetReward true shows Reward, CanReward and the
        // confirm button; RewardFinish false and CanGetReward false shows Reward, ScheduleReward
        // and the button; RewardFinish true shows only RewardFinish.
        m_reward.gameObject.SetActive(!MonoSingleton<MoneyTreeDataManager>.instance.RewardFinish);
        m_canReward.gameObject.SetActive(!MonoSingleton<MoneyTreeDataManager>.instance.RewardFinish && MonoSingleton<MoneyTreeDataManager>.instance.CanGetReward);
        m_scheduleReward.gameObject.SetActive(!MonoSingleton<MoneyTreeDataManager>.instance.RewardFinish && !MonoSingleton<MoneyTreeDataManager>.instance.CanGetReward);
        m_rewardFinish.gameObject.SetActive(MonoSingleton<MoneyTreeDataManager>.instance.RewardFinish);
        m_confirmBtn.gameObject.SetActive(!MonoSingleton<MoneyTreeDataManager>.instance.RewardFinish);

        if (!MonoSingleton<MoneyTreeDataManager>.instance.RewardFinish && !MonoSingleton<MoneyTreeDataManager>.instance.CanGetReward)
        {
            // A countdown is bound to the time label only while the reward is still pending.
            MonoSingleton<CGameTimer>.instance.AddSchedulerLabel(m_scheduleReward.Find("Time/Label"), MonoSingleton<MoneyTreeDataManager>.instance.RewardScheduleId);
        }

        // The amount comes from moneyTreeEntity.Number, and the icon comes from the shop item
        // found by its CurrencyId.
        m_reward.Find("Currency").GetComponent<UILabel>().text = MonoSingleton<MoneyTreeDataManager>.instance.moneyTreeEntity.Number.ToString();
        var moneyItem = MonoSingleton<ShopDataManager>.instance.GetItemData(MonoSingleton<MoneyTreeDataManager>.instance.moneyTreeEntity.CurrencyId);
        m_reward.Find("Currency/Icon").GetComponent<UISprite>().spriteName = moneyItem.ItemIcon;

        // The confirm button is greyed while CanGetReward is false.
        Utils.GreyObject(m_confirmBtn, !MonoSingleton<MoneyTreeDataManager>.instance.CanGetReward,
            MonoSingleton<MoneyTreeDataManager>.instance.CanGetReward, true);
    }
}
