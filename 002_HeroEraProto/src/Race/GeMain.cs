/*
 * Runs the presentation side of a three-versus-three team battle on top of BeMain. Initialize
 * wires event listeners, builds my and enemy teams, applies race-type bonuses and user settings,
 * then starts asynchronous loading of effects and unit models. Update holds back the inherited
 * simulation until every load callback has fired and the resource spawn list is empty, then sends
 * each team's HP to the UI, and after game over it runs a retry countdown. UI buttons reach the
 * battle through event handlers that queue commands for the next frame or toggle settings, and
 * server results open the result panel with fight statistics. CleanData tears everything down
 * once, and Initialize must run again before Update does any work.
 */
using UnityEngine;
using System.Collections.Generic;
using BeCoroutineDLL;

namespace Race
{
	public class GeMain : BeMain
	{
		/*游戏相机*/
		public Camera MainCamera;
		/*遮罩*/
		public UISprite MaskUISprite;
		/// <summary>
		/// Found by path in Initialize under Main/UIRoot/UIManager, and set to null by CleanData.
		/// </summary>
		public Transform TipUISprite;
		/// <summary>
		/// Spawn anchors read from the MyInit and EnemyInit children of the scene object. The sound
		/// objects are parented under them, so each side's audio plays from that side's anchor.
		/// </summary>
		private Transform m_iMyTeamInitTrasform;
		private Transform m_iEnemyTeamInitTrasform;
		/// <summary>
		/// Assigned from outside through HUDTextManager. Update ticks it when it is set, and
		/// CleanData clears it and drops the reference.
		/// </summary>
		private GeHUDTextManager m_pkHUDManager; // 伤害血量字体

		//用于播放通用音效
		private AudioSource m_pkSoundMyAudio;
		private AudioSource m_pkSoundEmemyAudio;

		//用于播放攻击音效
		private AudioSource m_pkAttakedSoundMyAudio;
		private AudioSource m_pkAttakedSoundEmemyAudio;
		
		/// <summary>
		/// Holds the four audio GameObjects created in Initialize, so that CleanData can destroy
		/// them.
		/// </summary>
		private List<GameObject> m_akSoundGameObejct = new List<GameObject>();

		/// <summary>
		/// Effect names to preload and units whose models must load. Update compares their Counts
		/// with the loaded counters below to decide when the battle may start ticking.
		/// </summary>
		private List<string> m_preLoadEffectList;
		private List<BeUnit> m_loadUnitList;
        /// <summary>
        /// Raised by the load callbacks. Update waits until each counter reaches its list's Count.
        /// </summary>
        private int m_preloadEffectLoadedCount;
        private int m_unitloadedCount;
        /// <summary>
        /// FPS bookkeeping written by UpdateFrames. i_Fps drives the low-frame-rate effect cleanup
        /// in Update.
        /// </summary>
        protected int RaceFrames;
		protected float f_LastInterval;
		protected float i_Fps;
		/*复位*/
		private bool m_bHasClean = false;
		/// <summary>
		/// Set once the resource spawn list has drained. Until then the simulation does not tick
		/// and Time.timeScale keeps its current value.
		/// </summary>
		private bool m_bPreResLoaded = false;
		/// <summary>
		/// Cleared in Initialize when the ButtonID_4 setting is 1 or more.
		/// </summary>
		public bool IsShowDamageHp = true;
		/// <summary>
		/// Update calls left before the next low-FPS check. It is reset to 10 after each cleanup.
		/// </summary>
		private int m_CheckFpsTimes = 10;
		/// <summary>
		/// Countdown used after game over. It is lowered by 0.02 per Update call, so about 150
		/// calls pass between CheckGameOver attempts (3.0 / 0.02).
		/// </summary>
		private float m_Time = 3.0f;
		/// <summary>
		/// Marks this BeMain as the Ge variant. Initialize sets the same flag again.
		/// </summary>
		public GeMain()
		{
			m_bIsGe = true;
		}
		public Transform MyTeamInitTrasform
		{
			get
			{
				return m_iMyTeamInitTrasform;
			}
		}
		public Transform EnemyTeamInitTrasform
		{
			get
			{
				return m_iEnemyTeamInitTrasform;
			}
		}
		public GeHUDTextManager HUDTextManager
		{
			get
			{
				return m_pkHUDManager;
			}
			set
			{
				m_pkHUDManager = value;
			}
		}
		
		/// <summary>
		/// Set by the first ReceiveMsg event. Once it is true, the game-over countdown in Update
		/// stops calling CheckGameOver.
		/// </summary>
		private bool IsReceiveMsg;
		/// <summary>
		/// Queues a CelveSkill command for the frame after the current one, chosen by SkillID. The
		/// command is added to both the full command list and the active list.
		/// </summary>
		public void UI_Click_SkillData(BeSkillData kData)
		{
			BeCommand kCommand = new BeCommand();
			kCommand.cmdType = BeCommandType.CelveSkill;
			kCommand.FrameCount = m_FrameCount + 1;
			kCommand.DataId = kData.SkillID;
			m_akCommandList.Add(kCommand);
			m_akActiveCommand.Add(kCommand);
		}
		/// <summary>
		/// While true, Update returns at once. Initialize clears it.
		/// </summary>
		private bool _IsChangeScene = false;
		public bool IsChangeScene
		{
			get
			{
				return _IsChangeScene;
			}
			set
			{
				_IsChangeScene = value;
			}
		}
		private bool IsInit;
		/// <summary>
		/// Runs once until CleanData resets IsInit, so a second call before then returns without
		/// doing anything. Teams are built partway through, and everything after CreateTeam indexes
		/// the three teams of each side.
		/// </summary>
		public void Initialize(GameObject _Obj, int seed)
		{
			if (IsInit)
			{
				return;
			}
			m_bIsGe = true;
			Transform CameraControl = _Obj.transform.Find("FightScene/CameraControl");
			if (CameraControl != null)
			{
				GameObject.Destroy (CameraControl.gameObject);
			}
			m_bHasClean = false;
			NowFightCondition = DataManage.FightCondition.DataWaiter;

			m_pkUnitManager = new GeUnitManager();
			m_pkEffectManager = new GeEffectManager();
			m_pkCoroutineManager = new BeCoroutineManager();
			
			// The same seed is also broadcast through the ShowSeed event further down.
			m_pkRandom.Initialize(seed);
			
			IsReceiveMsg = false;
			m_akSkillDataActiveMy = null;
			m_akSkillDataActiveEnemy = null;
			
			m_akBattleSkillMy = new List<BeBattleSkill>();
			m_akBattleSkillEnemy = new List<BeBattleSkill>();
			
			// Each row is a permutation of 0..2 that starts with its own index. For example, row 1
			// is 1, 0, 2.
			m_SkillindexArray[0] = new int[] { 0, 2, 1 };
			m_SkillindexArray[1] = new int[] { 1, 0, 2 };
			m_SkillindexArray[2] = new int[] { 2, 1, 0 };
			UIManager.Instance().OpenWindow(WinID.FightTextPanel);
			// Appends the player's saved skill states to m_akMyBattleState. The list is not
			// cleared here first.
			var player = MonoSingleton<CPlayerDataManger>.Instance().AttributeData;
			for (int i = 0; i < player.SkillList.Count; i++)
			{
				m_akMyBattleState.Add(player.SkillList[i]);
			}
			
			
			CSystemEventManager.AddEventListener<BeSkillData>(ESystemEventType.UI_Click_CeLveSkill,UI_Click_SkillData);
			CSystemEventManager.AddEventListener<bool>(ESystemEventType.PauseGame, PauseGame);

			CSystemEventManager.AddEventListener<HeroEraProto.RezultReturn>(ESystemEventType.Fight_ReceivePVPResult,ReceivePVPResult);
			CSystemEventManager.AddEventListener<HeroEraProto.QuitFBBattleReturn>(ESystemEventType.Fight_ReceiveResult,ReceiveResult);
			CSystemEventManager.AddEventListener<HeroEraProto.KillMonster_ToC>(ESystemEventType.WildMonsterReward,WildMonsterReward);
			CSystemEventManager.AddEventListener<bool>(ESystemEventType.GameRetreat,GameOver);
			CSystemEventManager.AddEventListener<int,int>(ESystemEventType.ChangeSkillInitState,ChangeSkillInitState);
			CSystemEventManager.AddEventListener<int, int>(ESystemEventType.ClickBattleSkill,ClickBattleSkill);
            CSystemEventManager.AddEventListener<bool>(ESystemEventType.NotifyChangePlaySkill, NotifyChangePlaySkill);
            CSystemEventManager.AddEventListener<bool>(ESystemEventType.ChangFightPlayHp, ChangFightPlayHp);
            CSystemEventManager.AddEventListener<bool>(ESystemEventType.UpdateFightTimeScale, UpdateFightTimeScale);
			CSystemEventManager.AddEventListener<HeroEraProto.RezultRetMsg> (ESystemEventType.Fight_ReceiveLootFoodResult, ReceiveLootFoodResult);
			CSystemEventManager.AddEventListener<HeroEraProto.RetCrossBattleRezult> (ESystemEventType.Fight_ReceiveCountryFight, ReceiveCountryFight);
			// ReceiveMsg removes its own listener on first delivery, so only one such event per
			// Initialize sets IsReceiveMsg.
			CSystemEventManager.AddEventListener(ESystemEventType.ReceiveMsg,ReceiveMsg);
			CSystemEventManager.AddEventListener<HeroEraProto.SubBattleRezultRet,bool>(ESystemEventType.AllianceBattleBack,AllianceBack);
			CSystemEventManager.AddEventListener<HeroEraProto.EndAttBossRet,int,bool>(ESystemEventType.WordBossResultBack,WordBossResult);
			CSystemEventManager.AddEventListener<HeroEraProto.RetAttFactionFBRezultMsg>(ESystemEventType.UnionDResultBack,UnionLevelResult);
			CSystemEventManager.AddEventListener<HeroEraProto.RetCrossBattleRezult> (ESystemEventType.BattleRezultBack, CountryFightResult);
			CSystemEventManager.AddEventListener<int,bool> (ESystemEventType.BackNumBoss, WordBossNumBack);


            //连击状态添加队长动作
            CSystemEventManager.AddEventListener(ESystemEventType.FightInfantryBegin, FightInfantryBegin);
            CSystemEventManager.AddEventListener(ESystemEventType.FightBowmanFightBegin, FightBowmanFightBegin);
            CSystemEventManager.AddEventListener(ESystemEventType.FightCavalryBegin, FightCavalryBegin);
            CSystemEventManager.AddEventListener(ESystemEventType.CleanFightData, ClearFightData);

			IsChangeScene = false;
			// Each Find in this chain is dereferenced without a check, so the
			// Main/UIRoot/UIManager/JL_UIFightPanel path has to exist in the scene.
			TipUISprite = GameObject.Find ("Main").transform.Find("UIRoot").transform.Find("UIManager").
				transform.Find("JL_UIFightPanel");
			/*初始化战场*/
			m_iMyTeamInitTrasform = _Obj.transform.FindChild ("MyInit");
			m_iEnemyTeamInitTrasform = _Obj.transform.FindChild ("EnemyInit");
			MainCamera = Camera.main;

			// Creates four audio objects: one general source and one hit-sound source per side.
			// SetParent with false keeps their local values, which places them at the anchor's
			// origin.
			GameObject SoundEmptyGameObject = new GameObject();
			m_akSoundGameObejct.Add (SoundEmptyGameObject);
			SoundEmptyGameObject.transform.SetParent(m_iMyTeamInitTrasform,false);
			SoundEmptyGameObject.AddComponent<AudioSource>();
			m_pkSoundMyAudio = SoundEmptyGameObject.GetComponent<AudioSource>();

			SoundEmptyGameObject = new GameObject();
			m_akSoundGameObejct.Add (SoundEmptyGameObject);
			SoundEmptyGameObject.transform.SetParent(m_iEnemyTeamInitTrasform,false);
			SoundEmptyGameObject.AddComponent<AudioSource>();
			m_pkSoundEmemyAudio = SoundEmptyGameObject.GetComponent<AudioSource>();

			SoundEmptyGameObject = new GameObject();
			m_akSoundGameObejct.Add (SoundEmptyGameObject);
			SoundEmptyGameObject.transform.SetParent(m_iMyTeamInitTrasform,false);
			SoundEmptyGameObject.AddComponent<AudioSource>();
			m_pkAttakedSoundMyAudio = SoundEmptyGameObject.GetComponent<AudioSource>();

			SoundEmptyGameObject = new GameObject();
			m_akSoundGameObejct.Add (SoundEmptyGameObject);
			SoundEmptyGameObject.transform.SetParent(m_iEnemyTeamInitTrasform,false);
			SoundEmptyGameObject.AddComponent<AudioSource>();
			m_pkAttakedSoundEmemyAudio = SoundEmptyGameObject.GetComponent<AudioSource>();
			// AutoSkill and FollowHp count as on when they are above 0. A ButtonID_4 value of 1 or
			// more hides damage numbers.
			if (MonoSingleton<JL_GameSetDataManage>.Instance().AutoSkill > 0) {
				m_bAutoSkill=true;
			} else {
				m_bAutoSkill=false;
			}
            if (MonoSingleton<JL_GameSetDataManage>.Instance().FollowHp > 0) {
                m_ShowFollwHp = true;
            } else {
                m_ShowFollwHp = false;
            }
            if (MonoSingleton<JL_GameSetDataManage>.Instance().ButtonID_4 >= 1) {
                IsShowDamageHp = false;
            } else {
                IsShowDamageHp = true;
            }
           
			// Any stored value other than the three known speeds falls back to Time_1. The speeds
			// map to 1.35, 2 and 2.8. TimeScale is only stored here and is applied to Unity later.
			m_eCurScaleType = (FightTimeScaleType)MonoSingleton<JL_GameSetDataManage>.Instance().FightTimeScale;
			if (m_eCurScaleType != FightTimeScaleType.Time_1 && m_eCurScaleType != FightTimeScaleType.Time_2 && m_eCurScaleType != FightTimeScaleType.Time_3) {
				m_eCurScaleType = FightTimeScaleType.Time_1;
			}
			if (m_eCurScaleType == FightTimeScaleType.Time_1) {
				TimeScale = 1.35f;
			} else if (m_eCurScaleType == FightTimeScaleType.Time_2) {
				TimeScale = 2f;
			} else if(m_eCurScaleType == FightTimeScaleType.Time_3){
				TimeScale = 2.8f;
			}

			// The teams must exist before the race-type bonuses, HP percent and buffer steps below
			// use m_akCampMy and m_akCampEnemy.
			CreateTeam();
			
			if (NoSingleton<BeRaceData>.Instance ().Race_Type == RaceType.WordBoss) {
				// The bonus is the level times the per-level inspire value. For example, Add_Lev 3
				// and Add_InspireData 0.05 give 0.15, added to each of my three teams.
				float AddDamage = MonoSingleton<WordBoosDataManage>.Instance ().Add_Lev * MonoSingleton<WordBoosDataManage>.Instance ().Add_InspireData;
				for (int i = 0; i < 3; i++) {
					m_akCampMy [i].AddDamageAdd (AddDamage);
				}
			}
			if (NoSingleton<BeRaceData>.Instance ().Race_Type == RaceType.CountryFight) {
				CnTech tech = null;
				// Tech bonuses are looked up by GetMyCityNum(0). When the dictionary has no entry,
				// no bonus is applied.
				if (MonoSingleton<CountryBattleManage>.instance.CnTechDictionary.TryGetValue (MonoSingleton<CountryBattleManage>.instance.GetMyCityNum (0), out tech)) {
					for (int i = 0; i < 3; i++) {
						m_akCampMy [i].AddDamageAdd (tech.Amplify_Damage);
						m_akCampMy [i].AddDamageSub (tech.Damage_Reduction);
					}
				}
			}
			m_bPreResLoaded = false;
			IsInit = true;

			//计算出当然要计算的值
			float BaseHpPercent = NoSingleton<BeRaceData>.Instance().HpPercent;
			// Every enemy team gets the same HP percent from the race data.
			for (int i = 0; i < 3; i++)
			{
				m_akCampEnemy[i].SetTeamHpPercet(BaseHpPercent);
			}
			
			for (int i = 0; i < 3 ; i++)
			{
				m_akCampMy[i].EffctDeleteBuffer();
				m_akCampEnemy[i].EffctDeleteBuffer();
			}
			CSystemEventManager.Trigger (ESystemEventType.Fight_UpdateRoleInfo);
			CSystemEventManager.Trigger<int>(ESystemEventType.ShowSeed,seed);
			// Disable_CheXiao is sent as true only for the NewGuideType race.
			CSystemEventManager.Trigger<bool>(ESystemEventType.Disable_CheXiao,NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.NewGuideType);
			if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.NewGuideType
			    || NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.TeacherFight) {
				UIManager.Instance ().OpenWindow (WinID.JL_StroyPanel);
			}
			// In HeroFight mode CreateTeam sets m_akBattleSkillMy to null, so this check skips the
			// initial attack-state events. Having fewer than three battle skills skips them as
			// well.
			if((m_akBattleSkillMy != null )&&(m_akBattleSkillMy.Count >= 3)){
				CSystemEventManager.Trigger<int, int,BeBattleSkill>(ESystemEventType.Fight_AttackState,0,0,m_akBattleSkillMy[0]);
				CSystemEventManager.Trigger<int, int,BeBattleSkill>(ESystemEventType.Fight_AttackState,1,0,m_akBattleSkillMy[1]);
				CSystemEventManager.Trigger<int, int,BeBattleSkill>(ESystemEventType.Fight_AttackState,2,0,m_akBattleSkillMy[2]);
			}
			CSystemEventManager.Trigger<GeMain> (ESystemEventType.SetRaceMain,this);

            // m_fTimeScale is the value CheckPreResLoaded later writes to Time.timeScale.
            // TeacherFight always runs at 1.35 and reports Time_1 to the UI without changing the
            // saved setting.
            m_fTimeScale = TimeScale;
            FightTimeScaleType _timeType = m_eCurScaleType;
            if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.TeacherFight) {
                
                m_fTimeScale = 1.35f;
                _timeType = FightTimeScaleType.Time_1;
            }
           
			CSystemEventManager.Trigger<bool> (ESystemEventType.ChangePlaySkillUIData, m_bAutoSkill);
            CSystemEventManager.Trigger<bool>(ESystemEventType.ChangFollowHp, m_ShowFollwHp);
            CSystemEventManager.Trigger<FightTimeScaleType>(ESystemEventType.UpdateFightTimeScaleUIData, _timeType);
			// Teams are walked from index 2 down to 0, and each team's skills are sorted with
			// CompareFunc before being appended. As a result, team 2's skills come first in
			// m_akSkillDataMy and in m_akSkillDataEnemy.
			for(int ii = 2;ii>=0;ii--){
				List<BeSkillData> datas = new List<BeSkillData>();
				List<BeSkillData> datas1 = new List<BeSkillData>();
				m_akCampMy[ii].GetCeLvSkillDatas(datas);
				datas.Sort(BeSkillData.CompareFunc);
				for(int jj = 0;jj < datas.Count;jj++){
					m_akSkillDataMy.Add (datas[jj]);
				}
				m_akCampEnemy[ii].GetCeLvSkillDatas(datas1);
				datas1.Sort(BeSkillData.CompareFunc);
				for(int jj = 0;jj < datas1.Count;jj ++){
					m_akSkillDataEnemy.Add (datas1[jj]);
				}
			}
			// Starts the asynchronous loading. Update stays idle until the load callbacks have
			// counted every item.
			LoadLogicDataModel ();
			
			// The manual-skill tip appears only when auto skill is off, the race is not
			// TeacherFight, and the per-account PlayerPrefs key "<account name>:MaunalSkill" is 0
			// or absent.
			if (NoSingleton<BeRaceData>.Instance().Race_Type != RaceType.TeacherFight &&
			    MonoSingleton<JL_GameSetDataManage>.instance.AutoSkill == 0) {
				string keyString = string.Format("{0}:MaunalSkill",MonoSingleton<LoginDataManager>.instance.account.name);
				if(PlayerPrefs.GetInt(keyString,0) == 0){
					CSystemEventManager.Trigger(ESystemEventType.FightMaunalSkillTips);
				}
			}
			// Starts the FPS interval at this moment, so the first UpdateFrames reading covers
			// only time since Initialize.
			f_LastInterval 	= Time.realtimeSinceStartup;
            RegisterBeginGame();
		}

        /// <summary>
        /// Registers the cavalry trigger coroutine and asks for the team attack effect on team 2 of
        /// both sides. The bowman and infantry handlers below do the same with teams 1 and 0.
        /// </summary>
        private void FightCavalryBegin()
        {
            Debug.LogError("取消骑兵攻击节点！");
            RegisterTrigger(CavalryBegin());
            TeamAttackUiEffect(2, 2);
        }
        private void FightBowmanFightBegin()
        {
            Debug.LogError("取消弓兵攻击节点！");
            RegisterTrigger(BowmanFightBegin());
            TeamAttackUiEffect(1, 1);
        }
        private void FightInfantryBegin()
        {
            Debug.LogError("取消步兵攻击节点！");
            RegisterTrigger(InfantryBegin());
            TeamAttackUiEffect(0, 0);
        }
		/// <summary>
		/// Rebuilds both lists and sets the loading-screen total to their combined size. When the
		/// scene manager's fight-data load calls back, it starts every effect preload and unit
		/// model load. The counters are zeroed inside that callback, before any load starts, so
		/// completions are counted from zero.
		/// </summary>
		private void LoadLogicDataModel(){
			if (m_preLoadEffectList == null) {
                m_preLoadEffectList = new List<string>();
            }
            m_preLoadEffectList.Clear();
			GetPreLoadEffectList(m_preLoadEffectList);            
            if (m_loadUnitList == null) 
            {
                m_loadUnitList = new List<BeUnit>();
            }            
            m_loadUnitList.Clear();
            for (int i = 0; i < 3; i++)
            {
                m_akCampMy[i].UpdateLoadModeData(m_loadUnitList);
                m_akCampEnemy[i].UpdateLoadModeData(m_loadUnitList);	
            }
            // For example, the 15 preload effects plus 20 units give MaxDataNum 35, and each load
            // callback raises NowDataNum by one.
            ElfGameLoad.MaxDataNum = m_preLoadEffectList.Count + m_loadUnitList.Count;
            ElfGameLoad.NowDataNum = 0;
            MonoSingleton<JL_SceneManager>.instance.LoadFightData(()=>{
                m_preloadEffectLoadedCount = 0;
                m_unitloadedCount = 0;
                for (int i = 0; i < m_preLoadEffectList.Count; i++) {
                    m_pkEffectManager.PreLaodEffect(m_preLoadEffectList [i], PreLoadEffectCallback);
                }
                for (int i = 0; i < m_loadUnitList.Count; i++) {
                    m_loadUnitList[i].LoadModel(UnitLoadCallback);
                }
            });
		}
        /// <summary>
        /// Each load callback raises its own counter and the shared loading-screen progress.
        /// </summary>
        private void PreLoadEffectCallback()
        {
            m_preloadEffectLoadedCount++;
            ElfGameLoad.NowDataNum ++;
        }
        private void UnitLoadCallback()
        {
            m_unitloadedCount++;
            ElfGameLoad.NowDataNum ++;
        }

		/// <summary>
		/// Runs its body once per Initialize, as soon as the ResourceMgr spawn list is empty. It
		/// applies the chosen time scale and shows the fight container. If barrage lines exist and
		/// ButtonID_6 is 0, it also shows those lines.
		/// </summary>
		private void CheckPreResLoaded()
		{
			if (m_bPreResLoaded == false && ResourceMgr.Instance.SpawnList.Count <= 0)
			{
				Time.timeScale = m_fTimeScale;
				m_bPreResLoaded = true;

				CSystemEventManager.Trigger(ESystemEventType.FightContainerShow);

				if (m_akBarrageList.Count > 0)
				{
					if (MonoSingleton<JL_GameSetDataManage>.instance.ButtonID_6 == 0)
					{
						CSystemEventManager.Trigger<List<string>>(ESystemEventType.ShowBarrageText, m_akBarrageList);
					}
				}

			}
		}
		
		/// <summary>
		/// Its body runs only once, guarded by m_bHasClean. It destroys the audio objects, drops
		/// both team arrays, the HUD and the managers, resets Time.timeScale to 1, returns to the
		/// MainUI stage and destroys the fight pools. Setting IsInit to false makes Update return
		/// at once and lets Initialize run again. The HUD manager has to be assigned beforehand,
		/// because it is used without a check.
		/// </summary>
		public override void CleanData ()
		{
			if (m_bHasClean)
			{
				return;
			}
			foreach (var item in m_akSoundGameObejct) {
				GameObject.Destroy(item);
			}
			NoSingleton<BeRaceData>.Instance().IsInFighting = false;
            m_bHasClean = true;
			for(int ii =0 ;ii<3;ii ++){
				m_akCampMy[ii] = null;
				m_akCampEnemy[ii] = null;
			}
			m_akCampMy = null;
			m_akCampEnemy = null;
			
			TipUISprite = null;
			MaskUISprite = null;
			
			m_pkHUDManager.CleanHUD(false);
			m_pkHUDManager = null;
			
			m_pkUnitManager.ClearData();
			m_pkUnitManager = null;
			
			m_pkEffectManager.ClearData();
			m_pkEffectManager = null;
            IsInit = false;
			Time.timeScale = 1.0f;
			NoSingleton<BeRaceData>.Instance ().Clean ();
			Main.instance.SetCurretStage (StageType.MainUI);
			UIManager.Instance ().CloseWindow (WinID.FightResultPanel);
			ResourceMgr.Instance.CleanSpawnList();
			ResourceMgr.Instance.DestroyPool(GamePoolType.FightUnit);
			ResourceMgr.Instance.DestroyPool(GamePoolType.JL_FightEffect);
			ResourceMgr.Instance.DestroyPool(GamePoolType.FightAttach);
			ResourceMgr.GCCollect();
		}

		/// <summary>
		/// Unsubscribes every handler added in Initialize except ReceiveMsg, which removes itself
		/// when it fires. Each removal uses the same type arguments as its registration.
		/// </summary>
		public void RemoveEventListener()
		{
			CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.PauseGame, PauseGame);
			CSystemEventManager.RemoveEventListener<BeSkillData>(ESystemEventType.UI_Click_CeLveSkill,UI_Click_SkillData);
			CSystemEventManager.RemoveEventListener<HeroEraProto.RezultReturn>(ESystemEventType.Fight_ReceivePVPResult,ReceivePVPResult);
			CSystemEventManager.RemoveEventListener<HeroEraProto.QuitFBBattleReturn>(ESystemEventType.Fight_ReceiveResult,ReceiveResult);
			CSystemEventManager.RemoveEventListener<HeroEraProto.KillMonster_ToC>(ESystemEventType.WildMonsterReward,WildMonsterReward);
			CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.GameRetreat,GameOver);
			CSystemEventManager.RemoveEventListener<int,int>(ESystemEventType.ChangeSkillInitState,ChangeSkillInitState);
			CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.ClickBattleSkill,ClickBattleSkill);
			CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.NotifyChangePlaySkill,NotifyChangePlaySkill);
            CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.UpdateFightTimeScale, UpdateFightTimeScale);
			CSystemEventManager.RemoveEventListener<HeroEraProto.RezultRetMsg> (ESystemEventType.Fight_ReceiveLootFoodResult, ReceiveLootFoodResult);
			CSystemEventManager.RemoveEventListener<HeroEraProto.RetCrossBattleRezult> (ESystemEventType.Fight_ReceiveCountryFight, ReceiveCountryFight);
            CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.ChangFightPlayHp, ChangFightPlayHp);
            CSystemEventManager.RemoveEventListener(ESystemEventType.FightInfantryBegin, FightInfantryBegin);
            CSystemEventManager.RemoveEventListener(ESystemEventType.FightBowmanFightBegin, FightBowmanFightBegin);
            CSystemEventManager.RemoveEventListener(ESystemEventType.FightCavalryBegin, FightCavalryBegin);
			CSystemEventManager.RemoveEventListener<HeroEraProto.SubBattleRezultRet,bool>(ESystemEventType.AllianceBattleBack,AllianceBack);
			CSystemEventManager.RemoveEventListener<HeroEraProto.EndAttBossRet,int,bool>(ESystemEventType.WordBossResultBack,WordBossResult);
			CSystemEventManager.RemoveEventListener<HeroEraProto.RetAttFactionFBRezultMsg>(ESystemEventType.UnionDResultBack,UnionLevelResult);
			CSystemEventManager.RemoveEventListener<HeroEraProto.RetCrossBattleRezult> (ESystemEventType.BattleRezultBack, CountryFightResult);
			CSystemEventManager.RemoveEventListener(ESystemEventType.CleanFightData, ClearFightData);
			CSystemEventManager.RemoveEventListener<int,bool> (ESystemEventType.BackNumBoss, WordBossNumBack);
		}
		
		/// <summary>
		/// Only stores the flag. Update checks it before ticking the simulation.
		/// </summary>
		private void PauseGame(bool bPause)
		{
			m_bPauseGame = bPause;
		}
		/// <summary>
		/// Builds three teams per side with 6 columns each, tagged by flags 1 to 3 and by camp.
		/// HeroFight mode clears each team's ShiBing data and drops both battle-skill lists.
		/// Positions, skill use type, skill processing and per-flag buffer states follow, and
		/// CountryFight battles then adjust HP.
		/// </summary>
		protected override void CreateTeam()
		{
			m_iColNum = 6;
			m_akCampMy = new GeTeam[3];
			m_akCampEnemy = new GeTeam[3];
			for (int i = 0; i < 3; i++)
			{
				m_akCampMy[i] = new GeTeam(this);
				m_akCampEnemy[i] = new GeTeam(this);
			}
			
			m_akCampMy [0].InitUnitData (BeTeamFlag.TeamFlag_1, BeTeamCamp.TeamCamp_My, 3, m_iColNum);
			m_akCampMy[1].InitUnitData(BeTeamFlag.TeamFlag_2, BeTeamCamp.TeamCamp_My, 3, m_iColNum);
			m_akCampMy[2].InitUnitData(BeTeamFlag.TeamFlag_3, BeTeamCamp.TeamCamp_My, 3, m_iColNum);
			m_akCampEnemy[0].InitUnitData(BeTeamFlag.TeamFlag_1, BeTeamCamp.TeamCamp_Enemy, 3, m_iColNum);
			m_akCampEnemy[1].InitUnitData(BeTeamFlag.TeamFlag_2, BeTeamCamp.TeamCamp_Enemy, 3, m_iColNum);
			m_akCampEnemy[2].InitUnitData(BeTeamFlag.TeamFlag_3, BeTeamCamp.TeamCamp_Enemy, 3, m_iColNum);

            if (m_eFightModel == BeFightModel.HeroFight)
            {
                for (int ii = 0; ii < 3; ii++)
                {
                    m_akCampMy[ii].CleanShiBingData();
                    m_akCampEnemy[ii].CleanShiBingData();
                }
                m_akBattleSkillMy = null;
                m_akBattleSkillEnemy = null;
            }

			ResetTeamInitPos();
			m_eSkillUseType = NoSingleton<BeRaceData>.Instance ().RaceSkillUseType;
			SkillDataPrcoess ();
			
			UpdateUnitBufferState(BeTeamFlag.TeamFlag_1);
			UpdateUnitBufferState(BeTeamFlag.TeamFlag_2);
			UpdateUnitBufferState(BeTeamFlag.TeamFlag_3);

			// In CountryFight my teams get a temp HP of 99999. With FightType 1, every enemy unit
			// and wujiang is collected so the boss HP can be split among them. Otherwise the enemy
			// teams also get 99999.
			if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.CountryFight) {
				List<BeUnit> tempList = new List<BeUnit>(); 
				for (int i = 0; i < 3; i++) {
					m_akCampMy[i].SetTempHp(99999);
					if (NoSingleton<BeRaceData>.instance.CountryFightData.FightType == 1) {
						for (int j = 0; j < m_akCampEnemy[i].m_akUnitList.Count; j++) {
							tempList.Add (m_akCampEnemy[i].m_akUnitList [j]);
						}
						for (int j = 0; j < m_akCampEnemy[i].m_akWujiangList.Count; j++) {
							tempList.Add (m_akCampEnemy[i].m_akWujiangList [j]);
						}
					} else {
						m_akCampEnemy[i].SetTempHp(99999);
					}
				}
				if (tempList.Count > 0) {
					NpcData npc = MonoSingleton<CountryBattleManage>.instance.GetNpcData (NoSingleton<BeRaceData>.Instance().CountryFightData.RoleId);
					CityData city = MonoSingleton<CountryBattleManage>.instance.GetCity (NoSingleton<BeRaceData>.Instance().CountryFightData.RoleId);
					// The value 9999999 stays when the NPC or city lookup fails. When
					// AffiliationCountry equals 4, NpcBossHp is used with no tech bonus. Otherwise
					// CountryBossHp is raised by the tech NpcHp factor: for example, 1000 with
					// NpcHp 0.2 becomes 1200.
					int hp = 9999999;
					if (npc != null && city != null) {
						hp = city.AffiliationCountry == 4 ? npc.NpcBossHp : npc.CountryBossHp;

						if (city.AffiliationCountry != 4) {
							CnTech tech = null;
							if (MonoSingleton<CountryBattleManage>.instance.CnTechDictionary.TryGetValue (MonoSingleton<CountryBattleManage>.instance.GetMyCityNum (city.AffiliationCountry), out tech)) {
								hp += (int)(hp * tech.NpcHp);
							}
						}
					}
					// Per-unit HP is hp scaled by the EnemyHp1 percent, split evenly and rounded
					// half up. For example, hp 1000, EnemyHp1 50 and 3 units give 166.67, so sum2
					// is 167. sum1 is the unscaled share, 1000 / 3 = 333, and becomes each enemy
					// team's temp HP. The Count > 0 check above keeps both divisions defined.
					float sum = (float)hp * (NoSingleton<BeRaceData>.instance.CountryFightData.EnemyHp1 / 100.0f) / (float)tempList.Count;
					int sum1 = (int)hp / tempList.Count;
					int sum2 = sum >= (int)sum + 0.5f ? (int)sum + 1 : (int)sum;
					for (int i = 0; i < tempList.Count; i++) {
						tempList [i].SetInitHp (sum2);
					}
					for (int i = 0; i < 3; i++) {
						m_akCampEnemy[i].SetTempHp(sum1);
					}
				}
			}
		}

		private void ReceiveMsg()
		{
			IsReceiveMsg = true;
			CSystemEventManager.RemoveEventListener(ESystemEventType.ReceiveMsg,ReceiveMsg);
		}

		/// <summary>
		/// Appends a fixed set of 15 effect names. The caller clears the list first.
		/// </summary>
		private void GetPreLoadEffectList(List<string> preLoadEffectList)
		{
			preLoadEffectList.Add ("base_1039");
			preLoadEffectList.Add ("base_1038");
			preLoadEffectList.Add ("base_1023");
			preLoadEffectList.Add ("base_1022");
			preLoadEffectList.Add ("base_1023_1");
			preLoadEffectList.Add ("base_1023_2");
			preLoadEffectList.Add ("base_1023_3");
			preLoadEffectList.Add ("base_1023_4");
			preLoadEffectList.Add ("base_1023_5");
			preLoadEffectList.Add ("base_1023_6");
			preLoadEffectList.Add ("Arrow_CrossBowLv1");
			preLoadEffectList.Add ("Arrow_BowLv1");
			preLoadEffectList.Add ("Arrow_RiderLv1");
			preLoadEffectList.Add ("base_1040");
			preLoadEffectList.Add ("base_1028");
		}
		
		/// <summary>
		/// Counts calls, and whenever real time has advanced, converts them to whole frames per
		/// second. For example, 3 calls over 0.1 s give 30, after which the counter restarts.
		/// </summary>
		public void UpdateFrames()
		{
			RaceFrames++;
			if (Time.realtimeSinceStartup > f_LastInterval)
			{
				i_Fps	= (int)(RaceFrames / (Time.realtimeSinceStartup - f_LastInterval));
				RaceFrames		= 0;
				f_LastInterval = Time.realtimeSinceStartup;
			}
		}
		
		/// <summary>
		/// CheckPreResLoaded must run before the load gate below, because that gate waits on the
		/// flag it sets.
		/// </summary>
		public override void Update (float fTime)
		{
			if (!IsInit || _IsChangeScene)
			{
				return;
			}
			CheckPreResLoaded();
			// After game over only the countdown runs. CheckGameOver is retried about every 150
			// calls until a ReceiveMsg event arrives.
			if (GameIsOver) {
				m_Time -= 0.02f;
				if (m_Time <= 0 && !IsReceiveMsg) {
					m_Time = 3.0f;
					CheckGameOver ();
				}
				return;
			}
			// The simulation ticks only when the game is unpaused, every unit model and preload
			// effect has reported back, and the spawn list has drained.
			if (m_bPauseGame || m_loadUnitList.Count > m_unitloadedCount || m_preloadEffectLoadedCount < m_preLoadEffectList.Count || !m_bPreResLoaded)
			{
				return;
			}
			base.Update (fTime);

			// Once the counter reaches 0 and the measured FPS is below 12, timed attachments are
			// cleared and the counter restarts at 10. While FPS stays at 12 or above, the counter
			// keeps falling below zero, so the check repeats on every call until a cleanup resets
			// it.
			if (m_CheckFpsTimes <= 0 && i_Fps < 12f)
			{
				CleanAttachTimeEffect ();
				m_CheckFpsTimes = 10;
			}
			m_CheckFpsTimes--;
			if (null != m_pkHUDManager)
			{
				m_pkHUDManager.Update (fTime);
			}
			// Pushes the current and max HP of all six teams to the UI on every tick. The first
			// bool marks my side.
			if (null != m_akCampMy && null != m_akCampEnemy) {
				for (int iIndex = 0; iIndex < 3; iIndex++) {
					float curHp = m_akCampMy[iIndex].GetTeamCurHp();
					float MaxHp = m_akCampMy[iIndex].MaxHp;
					CSystemEventManager.Trigger<bool,int,float,float>(ESystemEventType.Fight_ShowTeamHp, true, iIndex,curHp,MaxHp);
					curHp = m_akCampEnemy[iIndex].GetTeamCurHp();
					MaxHp = m_akCampEnemy[iIndex].MaxHp;
					CSystemEventManager.Trigger<bool,int,float,float>(ESystemEventType.Fight_ShowTeamHp, false, iIndex,curHp,MaxHp);
				}
			}
		
		}
        /// <summary>
        /// Cycles Time_1 → Time_2 → Time_3 → Time_1 (1.35, 2.0, 2.8) whatever the argument is, and
        /// saves the choice to the game settings. It writes Time.timeScale only once preloading is
        /// done; before that, CheckPreResLoaded applies the stored m_fTimeScale.
        /// </summary>
        private void UpdateFightTimeScale(bool bChange)
        {
            switch (m_eCurScaleType)
            {
                case FightTimeScaleType.Time_1:
                    m_eCurScaleType = FightTimeScaleType.Time_2;
                    m_fTimeScale = 2.0f;
                    break;
                case FightTimeScaleType.Time_2:
                    m_eCurScaleType = FightTimeScaleType.Time_3;
                    m_fTimeScale = 2.8f;
                    break;
                case FightTimeScaleType.Time_3:
                    m_eCurScaleType = FightTimeScaleType.Time_1;
                    m_fTimeScale = 1.35f;
                    break;
            }
            MonoSingleton<JL_GameSetDataManage>.Instance().FightTimeScale = (int)m_eCurScaleType;
            CSystemEventManager.Trigger<FightTimeScaleType>(ESystemEventType.UpdateFightTimeScaleUIData, m_eCurScaleType);
            if (m_bPreResLoaded)
            {
                Time.timeScale = m_fTimeScale;
            }
        }
		protected override void ShowRoundSumDamage(int fDamageMy,int fDamageEnemy)
		{
			CSystemEventManager.Trigger<int,int> (ESystemEventType.Fight_Damage, fDamageMy, fDamageEnemy);
		}
		
		public override void Fight_Buff(BeBufferUIData uiBufferData)
		{
			CSystemEventManager.Trigger<BeBufferUIData>(ESystemEventType.Fight_Buff, uiBufferData);
		}
		
		public override void HideRoundSumDamage(bool bHide)
		{
			CSystemEventManager.Trigger<bool> (ESystemEventType.Fight_HideFightBuffer, bHide);
		}
		/// <summary>
		/// One list is reused for all six events and cleared between them. Listeners therefore have
		/// to copy its contents rather than keep the reference.
		/// </summary>
		protected override void ShowBufferInfo()
		{
			List<BeNewBuffer> datas = new List<BeNewBuffer>();
			for (int ii = 0; ii < 3; ii ++) {
				datas.Clear();
				m_akCampMy[ii].GetCelvBufferList(datas);
				CSystemEventManager.Trigger<List<BeNewBuffer>, int,bool>(ESystemEventType.Fight_ShowBufferInfo, datas, ii,true);
				datas.Clear();
				m_akCampEnemy[ii].GetCelvBufferList(datas);
				CSystemEventManager.Trigger<List<BeNewBuffer>, int,bool>(ESystemEventType.Fight_ShowBufferInfo, datas, ii,false);
			}
		}

		/// <summary>
		/// An index in 0..2 stays only if that team's IsNoDeath is true; otherwise it becomes -1.
		/// Values outside 0..2 pass through unchanged.
		/// </summary>
		protected override void TeamAttackUiEffect(int iIndexMy, int iIndexEnemy)
		{
			if (iIndexMy >= 0 && iIndexMy < 3)
			{
				if (!m_akCampMy[iIndexMy].IsNoDeath)
				{
					iIndexMy = -1;
				}
			}
			if (iIndexEnemy >= 0 && iIndexEnemy < 3)
			{
				if (!m_akCampEnemy[iIndexEnemy].IsNoDeath)
				{
					iIndexEnemy = -1;
				}
			}
			CSystemEventManager.Trigger<int,int> (ESystemEventType.Fight_TeamAttackEffect, iIndexMy, iIndexEnemy);
		}

		/// <summary>
		/// A retcode of 1 opens the result panel with 1, and any other value opens it with 0. Arena
		/// and ladder races then also get their reward display.
		/// </summary>
		private void ReceivePVPResult(HeroEraProto.RezultReturn msg)
		{
			int isWin = msg.retcode == 1 ? 1 : 0;
			UIManager.Instance().OpenWindow(WinID.FightResultPanel, null, new object[]{isWin});
			CSystemEventManager.Trigger<Dictionary<int,StatiticsData>,Dictionary<int,StatiticsData>>(ESystemEventType.SetFightStatiticesData, 
			                                                                                        m_kFightStatiticsData.MyStatiticsData,m_kFightStatiticsData.EnemyStatiticsData);

			if (NoSingleton<BeRaceData>.instance.Race_Type == RaceType.ArenaType)
			{
				CSystemEventManager.Trigger<int,int> (ESystemEventType.PvpResultShow,msg.reward_id,msg.reward_num);
			}
			else if (NoSingleton<BeRaceData>.instance.Race_Type == RaceType.LadderType)
			{
				CSystemEventManager.Trigger<int>(ESystemEventType.LaddderResultShow,msg.reward_num);
			}
		}
		
		/// <summary>
		/// Opens the result panel with 2 rather than a 1/0 value. UnionLevelResult and
		/// CountryFightResult do the same.
		/// </summary>
		private void ReceiveCountryFight(HeroEraProto.RetCrossBattleRezult msg)
		{
			UIManager.Instance ().OpenWindow (WinID.FightResultPanel, null, new object[]{2});
			CSystemEventManager.Trigger<HeroEraProto.RetCrossBattleRezult> (ESystemEventType.CountryDataValueShow, msg);
			CSystemEventManager.Trigger<Dictionary<int,StatiticsData>,Dictionary<int,StatiticsData>>(ESystemEventType.SetFightStatiticesData, 
			                                                                                        m_kFightStatiticsData.MyStatiticsData,m_kFightStatiticsData.EnemyStatiticsData);
		}
		private void ReceiveLootFoodResult(HeroEraProto.RezultRetMsg msg)
		{
			int isWin = msg.ret_code == 1 ? 1 : 0;
			UIManager.Instance ().OpenWindow (WinID.FightResultPanel, null, new object[]{isWin});
			CSystemEventManager.Trigger<HeroEraProto.RezultRetMsg> (ESystemEventType.LootFoodValueShow, msg);
			CSystemEventManager.Trigger<Dictionary<int,StatiticsData>,Dictionary<int,StatiticsData>>(ESystemEventType.SetFightStatiticesData, 
			                                                                                        m_kFightStatiticsData.MyStatiticsData,m_kFightStatiticsData.EnemyStatiticsData);
		}
		/// <summary>
		/// The result panel gets 1 or 0 from isWin, and hp is forwarded as the boss damage figure.
		/// WordBossNumBack below does the same without a message.
		/// </summary>
		private void WordBossResult(HeroEraProto.EndAttBossRet msg,int hp,bool isWin)
		{
			UIManager.Instance ().OpenWindow (WinID.FightResultPanel, null, new object[]{isWin?1:0});
			CSystemEventManager.Trigger<int> (ESystemEventType.BossDamageShow, hp);
			CSystemEventManager.Trigger<Dictionary<int,StatiticsData>,Dictionary<int,StatiticsData>>(ESystemEventType.SetFightStatiticesData, 
			                                                                                        m_kFightStatiticsData.MyStatiticsData,m_kFightStatiticsData.EnemyStatiticsData);
		}
		private void WordBossNumBack (int hp,bool isWin)
		{
			UIManager.Instance ().OpenWindow (WinID.FightResultPanel, null, new object[]{ isWin?1:0 });
			CSystemEventManager.Trigger<int> (ESystemEventType.BossDamageShow, hp);
			CSystemEventManager.Trigger<Dictionary<int,StatiticsData>,Dictionary<int,StatiticsData>>(ESystemEventType.SetFightStatiticesData, 
			                                                                                        m_kFightStatiticsData.MyStatiticsData,m_kFightStatiticsData.EnemyStatiticsData);
		}
		private void UnionLevelResult(HeroEraProto.RetAttFactionFBRezultMsg msg)
		{
			UIManager.Instance ().OpenWindow (WinID.FightResultPanel, null, new object[]{2});
			CSystemEventManager.Trigger<Dictionary<int,StatiticsData>,Dictionary<int,StatiticsData>>(ESystemEventType.SetFightStatiticesData, 
			                                                                                        m_kFightStatiticsData.MyStatiticsData,m_kFightStatiticsData.EnemyStatiticsData);
		}
		private void CountryFightResult(HeroEraProto.RetCrossBattleRezult msg)
		{
			UIManager.Instance ().OpenWindow (WinID.FightResultPanel, null, new object[]{2});
			CSystemEventManager.Trigger<Dictionary<int,StatiticsData>,Dictionary<int,StatiticsData>>(ESystemEventType.SetFightStatiticesData, 
			                                                                                        m_kFightStatiticsData.MyStatiticsData,m_kFightStatiticsData.EnemyStatiticsData);
		}
		private void AllianceBack(HeroEraProto.SubBattleRezultRet data,bool isWin)
		{
			UIManager.Instance().OpenWindow(WinID.FightResultPanel,null,new object[]{isWin?1:0});
			CSystemEventManager.Trigger<Dictionary<int,StatiticsData>,Dictionary<int,StatiticsData>>(ESystemEventType.SetFightStatiticesData, 
			                                                                                        m_kFightStatiticsData.MyStatiticsData,m_kFightStatiticsData.EnemyStatiticsData);
		}
		
		/// <summary>
		/// Ignored unless a battle is initialized. Otherwise every item in the message becomes a
		/// FightReward with its id and count, sent to the wild-monster result display.
		/// </summary>
		private void WildMonsterReward(HeroEraProto.KillMonster_ToC data)
		{
			if (!IsInit)
			{
				return;
			}
			List<FightReward> m_kDataFightReward = new List<FightReward>();
			for (int i = 0; i < data.item_list.Count; i++)
			{
				FightReward kData = new FightReward();
				kData.id = data.item_list[i].item_id;
				kData.iNum = data.item_list[i].item_num;
				m_kDataFightReward.Add(kData);
			}
			CSystemEventManager.Trigger<List<FightReward>>(ESystemEventType.WildMonsterResultShow,m_kDataFightReward);
		}
		
		/// <summary>
		/// Builds the reward list from fb_reward, then opens the result panel (1 when retcode is 1,
		/// else 0). Statistics are sent before the rewards.
		/// </summary>
		private void ReceiveResult(HeroEraProto.QuitFBBattleReturn msg)
		{
			List<FightReward> m_kDataFightReward = new List<FightReward>();
			for (int i = 0; i < msg.fb_reward.Count; i++)
			{
				FightReward kData = new FightReward();
				kData.id = msg.fb_reward[i].item_id;
				kData.iNum = msg.fb_reward[i].num;
				m_kDataFightReward.Add(kData);
			}
			int isWin = msg.retcode == 1 ? 1 : 0;
			UIManager.Instance().OpenWindow(WinID.FightResultPanel, null, new object[]{isWin});
			CSystemEventManager.Trigger<Dictionary<int,StatiticsData>,Dictionary<int,StatiticsData>>(ESystemEventType.SetFightStatiticesData, 
			                                                                                        m_kFightStatiticsData.MyStatiticsData,m_kFightStatiticsData.EnemyStatiticsData);
			CSystemEventManager.Trigger<List<FightReward>>(ESystemEventType.LevelResultShow,m_kDataFightReward);
		}

        /// <summary>
        /// Does nothing if the FightTextureEffect prefab cannot be loaded. Otherwise the instance
        /// shows the texture UIIcon/&lt;path&gt; and is parented under FightPanel, keeping its
        /// local values. The statistics are pushed to the UI as well.
        /// </summary>
        protected override void PlayStartUIEffect(string path)
        {              
            GameObject FightUIEffect = (GameObject)Resources.Load("UI/FightTextureEffect");
            if (FightUIEffect != null)
            {
                GameObject UIEffect = GameObject.Instantiate(FightUIEffect) as GameObject;
                UIEffect.GetComponent<FightTextureEffect>().SetTexture("UIIcon/"+path);
                UIWin fightWin = UIManager.GetUI(WinID.FightPanel);
                UIEffect.transform.SetParent(fightWin.transform, false); 
				CSystemEventManager.Trigger<Dictionary<int,StatiticsData>,Dictionary<int,StatiticsData>>(ESystemEventType.SetFightStatiticesData, 
				                                                                                        m_kFightStatiticsData.MyStatiticsData,m_kFightStatiticsData.EnemyStatiticsData);
            }
        }

        /// <summary>
        /// The effect gets type ET_TIME_DELE and a LifeTime of 3.0. A null result from
        /// CreateGeEffect is ignored.
        /// </summary>
        protected override void PlayStartEffect(string EffectId)
        {
            BeEffect Effect = m_pkEffectManager.CreateGeEffect(this,EffectId,false,true);
            if (Effect != null)
            {
                Effect.SetEffectType(EffectType.ET_TIME_DELE); 
                Effect.LifeTime = 3.0f; 
            }
        }
        private void ChangeSkillInitState(int iIndex,int iState)
        {
            var kBuilder = new HeroEraProto.Request_Change_Skill();
            kBuilder.skill_type = iIndex;
            kBuilder.skill_state = iState;
            // Sends the new state to the server (which answers nothing: no reply is waited for),
            // then updates the local copy. The UI index starts at 1, so it is shifted to the 0-based
            // skill list, and an index out of range is ignored locally.
            MonoSingleton<NetworkManager>.Instance().SendMessage(kBuilder, (ushort) 23,
                (ushort) 27, null, (cmd.CmdMainType)0, false);

            iIndex -= 1;
            var player = MonoSingleton<CPlayerDataManger>.Instance().AttributeData;
            if (iIndex >= 0 && iIndex < player.SkillList.Count)
            {
                player.SkillList[iIndex] = iState; 
            }
        }

        /// <summary>
        /// Uses the same next-frame scheduling as UI_Click_SkillData, but creates a BattileSkill
        /// command that also carries the UI slot in BattleIndex.
        /// </summary>
        private void ClickBattleSkill(int iIndex, int id)
        {
            BeCommand kCommand = new BeCommand();
            kCommand.cmdType = BeCommandType.BattileSkill;
            kCommand.FrameCount = m_FrameCount + 1;
            kCommand.DataId = id;
            kCommand.BattleIndex = iIndex;
            m_akCommandList.Add(kCommand);
            m_akActiveCommand.Add(kCommand);
        }
        /// <summary>
        /// Toggles only when change is true, saving the result as 1 or 0 in AutoSkill and echoing
        /// it to the UI. A false argument does nothing. ChangFightPlayHp below follows the same
        /// pattern for FollowHp.
        /// </summary>
        private void NotifyChangePlaySkill(bool change)
        {
            if (change)
            {
                m_bAutoSkill = !m_bAutoSkill; 
                MonoSingleton<JL_GameSetDataManage>.Instance().AutoSkill = m_bAutoSkill ? 1 : 0; 
                CSystemEventManager.Trigger<bool>(ESystemEventType.ChangePlaySkillUIData, m_bAutoSkill);
            }
        }
        private void ChangFightPlayHp(bool change)
        {
            if (change)
            {
                m_ShowFollwHp = !m_ShowFollwHp;
                MonoSingleton<JL_GameSetDataManage>.Instance().FollowHp = m_ShowFollwHp ? 1 : 0;
                CSystemEventManager.Trigger<bool>(ESystemEventType.ChangFollowHp, m_ShowFollwHp);
            }
        }

		/// <summary>
		/// Null pack or sound names are ignored. isMy chooses the side's general source. Looping
		/// sounds go through Utils.PlayBGM and others through PlayEffectSound, both at volume 1. A
		/// missing source is skipped.
		/// </summary>
		protected override void PlayFightSound (string PackName, string SoundName,bool loop,bool isMy = false)
		{
			if (PackName == null|| SoundName == null)
			{
				return;
			}

			if (isMy)
			{
				if (m_pkSoundMyAudio != null)
				{
					if (!loop)
					{
						Utils.PlayEffectSound(m_pkSoundMyAudio , PackName, SoundName,1.0f);
					}else
					{
						Utils.PlayBGM(m_pkSoundMyAudio , PackName, SoundName ,1.0f);
					}
				}
			}else
			{
				if (m_pkSoundEmemyAudio != null)
				{
					if (!loop)
					{
						Utils.PlayEffectSound(m_pkSoundEmemyAudio , PackName, SoundName,1.0f);
					}else
					{
						Utils.PlayBGM(m_pkSoundEmemyAudio , PackName, SoundName ,1.0f);
					}
				}
			}
		}
		
		/// <summary>
		/// Mirrors PlayFightSound but uses the separate hit-sound sources, so hit and general
		/// sounds on the same side use different AudioSources.
		/// </summary>
		protected override void PlayAttackedSoundEffect (string PackName, string SoundName,bool loop, bool isMy = false)
		{

			if (PackName == null || SoundName == null)
			{
				return;
			}
            if (isMy)
            {
                if (m_pkAttakedSoundMyAudio != null)
                {
                    if (!loop)
                    {
                        Utils.PlayEffectSound(m_pkAttakedSoundMyAudio, PackName, SoundName, 1.0f);
                    }
                    else
                    {
                        Utils.PlayBGM(m_pkAttakedSoundMyAudio, PackName, SoundName, 1.0f);
                    }
                }
            }
            else
            {
                if (m_pkAttakedSoundEmemyAudio != null)
                {
                    if (!loop)
                    {
                        Utils.PlayEffectSound(m_pkAttakedSoundEmemyAudio, PackName, SoundName, 1.0f);
                    }
                    else
                    {
                        Utils.PlayBGM(m_pkAttakedSoundEmemyAudio, PackName, SoundName, 1.0f);
                    }
                }
            }
		}

        /// <summary>
        /// Handler for the CleanFightData event. CleanData's own flag makes repeated events return
        /// early.
        /// </summary>
        private void ClearFightData()
        {
            CleanData();
        }

        /// <summary>
        /// Stops only the two general sources. The hit-sound sources are not stopped here.
        /// </summary>
        protected override void StopFightSound()
        {
            if (m_pkSoundMyAudio != null)
            {
                m_pkSoundMyAudio.Stop();
            }
            if (m_pkSoundEmemyAudio != null)
            {
                m_pkSoundEmemyAudio.Stop();
            }
        }

        protected override void ShowSkillTextEffect(BeSkillData data, bool isMy)
        {
            CSystemEventManager.Trigger<BeSkillData, bool>(ESystemEventType.ShowSkillTextEffect, data, isMy);
        }
		/// <summary>
		/// Called from Update when FPS is low. It calls DestroyAllQiBingRunAttach, then has each of
		/// the six teams clear its timed attachments.
		/// </summary>
		protected void CleanAttachTimeEffect()
		{
			DestroyAllQiBingRunAttach ();
			for (int iIndex = 0; iIndex < 3; iIndex++) {
				m_akCampMy[iIndex].CleanAttachTimeEffect();
				m_akCampEnemy[iIndex].CleanAttachTimeEffect();
			}
		}
		/// <summary>
		/// A null argument is ignored. The RoleName container under FightPanel is looked up on
		/// first use and cached. SetParent with false keeps the child's local values.
		/// </summary>
		public void SetUnitNameTransformParent(Transform T)
		{
			if (T == null)
			{
				return;
			}
			if (UnitNameParent == null)
			{
				UnitNameParent = UIManager.GetUI(WinID.FightPanel).transform.Find("Container/RoleName");
			}
			T.SetParent(UnitNameParent,false);
		}
		/// <summary>
		/// Creates a root FightUnitList object on first use. Assigning parent keeps each unit's
		/// world position.
		/// </summary>
		public void SetUnitTransformParent(Transform T)
		{
            if (UnitTransformParent == null)
            {
                UnitTransformParent = new GameObject("FightUnitList");
            }
			T.parent = UnitTransformParent.transform;
		}
        /// <summary>
        /// Cached parents for unit names and unit objects, filled on first use by the two methods
        /// above.
        /// </summary>
        private GameObject UnitNameObj;
        private Transform UnitNameParent;
        private GameObject UnitTransformParent;
        private Transform UnitHpParent;
        private GameObject UnitHpTransformParent;
        
		/// <summary>
		/// Runs CleanData only if it has not already run since the last Initialize.
		/// </summary>
		private void CleanFightData()
		{
			if (!m_bHasClean)
			{
				CleanData();
			}
		}
	}
}
