/// <summary>
/// Names every system event kind as an int, numbered implicitly from CountryBattleReward = 0 to
/// UpdateDailyGiftsData = 524, so each member's value is its position in the list. Blank lines and
/// prefixes such as JL_, Fight_, Player_, Equip_, PVP_ and ROOT group the names for the reader but
/// start no new numbering. No member sets its own value, so inserting, removing or reordering one
/// shifts the number of every member after it. Appending at the end keeps every existing value.
/// </summary>
public enum ESystemEventType : int
{
	/// <summary>
	/// Value 0. Every later member counts up by one from here, because no entry sets its own
	/// number.
	/// </summary>
	CountryBattleReward		,/**颁发国战奖励	 */
	UpdateNpcHp				,/**更新Npc血量	 */
	UpdataCityBattlePanel	,/** centralHeroState*/
	OpenCityPanel			,
	UpdateCountryBuyFaction	,
	SetBattleData			,
	UpdateCountryMainpanel	,
	UpdatePreparPanel		,
	CountryRewardPrompt		,
	CountryPrompt			,
	UpdateOne				,
	UpdateCameraPos			,
	DrawKinName				,
	DelCountryMap			,
	addCreateCountryMap		,
	UpdateUnionEctypePrompt	,
	UpdateQuestionTypes		,
	ShowMyProperty			,
	UpdateAttPanel			,
	UpdateMianPanel			,
	UpdataSelectData		,
	CheckPromptReward		,
	UpdateBoxData			,
	UpdateUnionRank			,
	UpdateFbLeveData		,
	UpdateFbInfo			,
	RobMianPanelTipsShow	,
	RobAchivePanel			,
	UnionEctypeReward		,
	RobAchiveTips			,
	RobRevengeTipShow		,
	RobGranaryRewardPrompt	,
	RobGranaryRankPrompt	,
    /// <summary>
    /// Value 33, one after RobGranaryRankPrompt at 32.
    /// </summary>
    RobRevengeShow,///抢粮复仇提示面板
	Union_UpdateMianShow,
	UpdateRobRankRewardData	,
	Union_UpdateBlessPanel	,
	Union_UpdateAvtivityPanel,
	/// <summary>
	/// Value 38. The JL_ prefix is only part of the name and starts no separate range, so JL_
	/// members and unprefixed ones stay mixed for the rest of the list.
	/// </summary>
	JL_UpdateGetGiftData		,
	JL_UpdateHaveCityData		,
	JL_UpdateOfficiaData		,
	JL_UpdateLeagueRankData		,
	JL_UpdateMyLeagueReportData	,
	JL_UpdateLeagueReportData	,
	JL_TeachData				,
	JL_ShowRank					,
	JL_UpdateLeagueFightMain	,
	JL_AskOutLeagueFight		,
	JL_UpdateLeagueFightSkill	,
	JL_AskEntLeagueFight		,
	JL_UpdateLeagueStronghold	,
	JL_UpdateApplyFactionInfo	,
	JL_UpdateFactionInfo		,
	JL_UpdateFactionList		,
	JL_UpdateMembernList		,
	JL_UpdateDonateData			,
	JL_FindLeagueInfo			,
	JL_UpdateAddLvData			,
	JL_UpdateCreateFaction		,
	JL_UpdateAddFaction			,
	JL_UpdateFindFaction		,
	JL_UpdateDelFaction			,
	JL_UpdateOfficiaInfo		,
	JL_UnionShopPrompt			,
	JL_UnionSkillPrompt			,
	JL_UnionBattlePrompt		,
	JL_UnionActivityPrompt		,
	JL_UpdateSkillInfo			,
	JL_UpdateActiveInfo			,
	JL_UpdateTodayTaskData		,
	JL_UpdateAchievementTaskData,
	JL_UpdateDelAchievementTaskData,
	JL_ChangeScale				,
	JL_UpdateGiftTaskData		,
	JL_UpdateGiftShowData		,
	JL_UpdateTaskPanalAchievement,
	/// <summary>
	/// Value 76, the last member before the first blank line.
	/// </summary>
	JL_UpdateTaskPanalToday		,

	/// <summary>
	/// Value 77. The blank line above does not affect the numbering, so this follows straight on
	/// from JL_UpdateTaskPanalToday at 76.
	/// </summary>
	ShowNoGameFriendLINE		,
	ShowMyFriendLINE			,
	AddMonsterTwo				,
	JL_UpdateChatData			,
	JL_UpdateActiveRewadData	,
	SetHolidayData				,
	UpdateHolidayData			,
    JL_UpdateActiveIsOpen       ,
	JL_ActivityHero				,
	BoxData						,
	GuideMusic					,
    SetWishWill					,
    PrepareEnemy				,
    RefreshReward				,
	InitSelect,
	JL_UpdateTaskSevenDayActive	,/**  七日乐 */
	UpdateLootFoodData			,/**  夺粮数据 */
	LoadBattery					,
	ShowPanel					,
	JL_ShowWait					,
	ShootRewardResh				,
	ReshActivityShow			,
	UpdateLineShareNum			,
	PVP_NewWarReport			,
	PVP_GetReward				,
	PVP_ArenaBuyTimes			,
	JL_FormationPanal			,
	JL_GetItimTips				,
	JL_DeleteMonster			,
	JL_HUDDel					,
	JL_HUDAdd					,
	JL_HUDTipsAdd				,
	ReceiveMsg					,
	JL_HUDSetDepth				,
	JL_HUDUpdate				,
	TriggerNewGuide				,
	GetRewardPratical			,
	JL_GetBuildAward			,
	JL_UpdateAddHero			,
	UpdateMainSceneMonster		,
	UpdateMainSceneGVG			,
	UpdateFightData				,
	UpdateMainSceneBuild		,
	JL_DrawBuildName			,
	JL_DrawCountryName			,
	JL_ClickCountryCity			,
	JL_UpdateCountryName		,
	JL_WuJiangChat				,

	/// <summary>
	/// Value 125, one after JL_WuJiangChat at 124.
	/// </summary>
	JL_UpdateShiBingPanal		,
	JL_UpdateEquipPanal			,
	JL_UpdateStrengEquipPanal	,
	/// <summary>
	/// Value 128. This is a separate member from UpdateBagData further down at 178, so the two
	/// never compare equal.
	/// </summary>
	JL_UpdateBagData			,
	JL_UpdateWuJiangPatrolData	,
	JL_UpdateWuJiangPanalData	,
	JL_UpdateResetFoodData		,
	JL_UpdateAddWuJiang			,
	JL_UpdateBuild				,
	JL_UpdateOneTaskFinish		,
	JL_UpdateHeroHotel			,
	JL_UpdateFinishHeroTask		,
	JL_OpenOneHeroTemplate		,
	JL_UpdateLotteryGoods		,
	JL_UpdateIsFreeLottery		,
	JL_UpdateSceneMap			,
	JL_UpdateProgress			,
	OpenRewardsPanal			,
	JL_UpdateShiBingPanalDrill	,
	JL_UpdateShiBingTrainingSucceed	,
	JL_UpdateShiBingTrainingRezult	,
	JL_ShowOpanPanal				,
	JL_UpdateMysteryTreeData		,
	JL_UpdateMysteryGrowRecord		,
	JL_UpdateMysteryTreeBuyData		,
	JL_UpdateFriendMysteryTreeData	,
	JL_UpdateMysteryAttributeData	,
	/// <summary>
	/// TianTiKingData and the three suffixed names after it are four distinct values, 152 to 155.
	/// </summary>
	TianTiKingData,
	TianTiKingData_Zan,
	TianTiKingData_MoBai,
	TianTiKingData_TodayIsClick,
	ChargeNewActiveBtn,
	JL_UpdateGoodsData				,
	JL_UpdateFoodCreatStatue		,
	JL_UpdateFoodCreatSucceed		,
	JL_UpdateFoodIsCreat			,
	JL_UpdateReceiveReward			,
	JL_VIP_Lv_Change				,
	JL_UpdateKingName				,
	JL_UpdateRankPanal				,
	SetManPanalActive					,/**  设置领取魔法师活动活动的界面是否激活*/
	JL_UpdateResearchData			,
	CheckPromptVIP					,

	/// <summary>
	/// Value 168, one after CheckPromptVIP at 167.
	/// </summary>
	MainTask						,
	MainTaskLINE					,
	SetPacketPanel					,
	SetPlayerData					,
	SetOpenPacket					,
	StoryTalk						,
	SetLuckySlot					,
    SetOperateAct                   ,
	CheckBtnPrompt					,
	ActiveIsOpen					,
	/// <summary>
	/// Value 178. It is distinct from JL_UpdateBagData at 128.
	/// </summary>
	UpdateBagData,
	
	/// <summary>
	/// Value 179, continuing after UpdateBagData.
	/// </summary>
	JL_HeroAllAddEvent				,
	JL_HeroOneAddEvent				,
	JL_AddChat						,
	JL_MyCountryChatTips			,
	JL_AllCountryChatTips			,
	JL_SecretChatTips				,
	JL_leagueChatTips				,
	JL_AddPrivateChat				,

	JL_RefreshPanal					,
	JL_UpdateSignData				,
	JL_UpdateSignGetGoodsData		,

	/// <summary>
	/// Value 190. This starts the longest unbroken run, which reaches EN_CHANGE_ACCOUNT at 366.
	/// </summary>
	JL_UpdateEventTips				,
	JL_UpdateMailPanal				,
	JL_UpdateMailAttach				,
	JL_UpdateMailIconNum			,
	JL_UpdateNewGuide				,
	JL_SevenDayGoods				,
	JL_SevenDayMessage				,
	JL_GetFirstRecharge				,
	JL_FirstRecharge				,
	UpdataRewardQuestionBtn			,
	JL_UpdateAllShopData			,
	Particle_Fix	                ,
	MoneyTree_CanReward,
	/// <summary>
	/// Value 203. Upper-case ROOT names sit in the same single sequence as every other member.
	/// </summary>
	ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO,
	ROOTFB_SC_PASS_ONE_FB_SEND,
	UpdateMonsterNum,
	ROOTFB_SC_USE_CD_FB_BATTLE_RETURN,
	ROOTFB_SC_FB_BATTLE,
	ROOTFB_SC_QUIT_FB_BATTLE_RETURN,
	ROOTSHOP_SC_RET_BUYGOODS,
	ROOTSHOP_SC_UPDATE_LIMITNUM,
	PVP_ArenaData,
	PVP_ArenaChellengeListRefresh,
	ChallengeTimesRefresh,
	ROOTPVP_SC_GETWEEKARENA_RETURN,
	ROOTPVP_SC_WEEKWAR_REPORT_ADD,
	ROOTPVP_SC_WEEKARENACHALLENGE_NUM,
	ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN,
    ModuleOpen,///系统模块开启
	ROOTLOGIN_SC_MAIN_SERVERVER,
	InitCacheBundle,
	/// <summary>
	/// Value 221. Fight_ members from here are interleaved with unprefixed ones, such as PayInfo at
	/// 234 and TeacherFight at 239.
	/// </summary>
	Fight_SkillState				,
	Fight_AttackState				,
    UI_Click_CeLveSkill             ,
	Fight_Damage					,
	Fight_Buff						,
	Fight_ShowBufferInfo			,
	Fight_ShowTeamHp				,
	Fight_HideFightBuffer			,
	Fight_TeamAttackEffect			,
	Fight_ReceiveResult				,
	Fight_ReceivePVPResult			,
	Fight_ReceiveLootFoodResult		,
	Fight_UpdateRoleInfo			,
	PayInfo,
	Fight_ReceiveCountryFight		,
	FightCavalryWait				,
	FightInfantryWait				,
	FightBowmanFightWait			,
	TeacherFight,
	FightCavalryBegin				,
	FightInfantryBegin				,
	FightBowmanFightBegin			,
	/// <summary>
	/// Value 243. The Player_ names run to Player_Power at 274. Faction_Id (257) and
	/// OpenHeroHotelRoom (265) sit inside that span, so a check that treats 243 to 274 as the
	/// Player_ block would also match them.
	/// </summary>
	Player_Diamond					,
	Player_Gold						,
	Player_Energy					,
	Player_Level					,
	Player_MineralCurrency			,
	Player_StairsCurrency			,
	Player_PlayerExp				,
	Player_FactionActive			,
	Player_StarCurrency			,
	Player_CrossMoney			,
	Player_MapID					,
	Player_GeneralExp				,
	Player_SoldierExp				,
	Player_Id						,
	Faction_Id						,
	Player_Icon						,
    Player_CumulativeDiamond        ,
	Player_MaximumContacts			,
	Player_MaximumGeneral			,
	Player_MaximunEnemy				,
	Player_Name						,
	Player_VipLevel					,
	OpenHeroHotelRoom				,
	Player_VipLevelEXP				,
	Player_VipLevelIsFrist			,
	Player_ArenaPrestige			,
	Player_StairsPrestige			,
	Player_GeneralCurrency			,
	Player_StairsScore			,
	Player_EquipCurrency			,
	Player_FoodCurrency			,
	Player_Power					,
	/// <summary>
	/// Value 275, one after Player_Power at 274.
	/// </summary>
	Equip_Init						,
	Equip_ChangeAttr				,
	Equip_AttrUpdate				,
	Equip_AttrExtract				,
	Equip_AttrReplaced				,
	Equip_Crack						,
	Shop_Update						,
	LeagueShop_Update				,
	Level_RemainChallengeTimes		,
	EN_SET_MODULENAME_EVENTNAME		,
	EN_DRAG_PANEL_MOVE_WHOLE_CALL_BACK		,
	DunResult,
	SceneChange,
	ClickBtnL,
	ClickBtnR,
	UpdateProp,
	UpdateSkillPiece,
	UpdateEquip,
	DressEquip,
	StrengEquip,
	OneStrengEquip,
	EquipInsert,
	EquipEvolve,
	EquipResolve,
	UpdateGem,
	GemCombine,
	UpdatePiece,
	CombinePiece,
	UpdateSoul,
	CombineSoul,
	UpdateGenericSoul,
	RemoveBagGoods,
	GoddessExperience,
	UpdateBrocade,
    /// <summary>
    /// Value 309, one after UpdateBrocade at 308.
    /// </summary>
    MonthVIPDailyRwd,///月卡会员每日奖励
    EN_MAIL_PANEL_UPDATE_DATA,//邮件数据更新事件
	EN_DUNGEON_SUC_OPEN_POKER_GOODS_LIST_DATA_EVENT,//收到副本扑克牌列表事件
	EN_DUNGEON_SUC_OPEN_POKER_RETURN_EVENT,//收到副本打开扑克返回事件
	EN_DUNGEON_OPEN_POKER_STATE,//副本打开扑克状态改变
	EN_UIINPUT_IS_FULL_EVENT,//输入框是否已满状态改变事件
	IconFaceInput,
	WordFaceInput,
	NewMessage,
	EN_UIINPUT_LINES_CHANGE_EVENT,//输入框高度发生改变事件
	EN_MAIL_CHECK_DELETE_EVENT,//邮件赠送点击删除事件
	EN_DUN_GET_REWARD_EVENT,//副本打开扑克获取物品事件
	EN_TASK_PANEL_UPDATE_DATA,//任务数据更新事件
	EN_TASK_CAN_FETCH_REWARD_NUM,//每日任务
	EN_FRIEND_BATTLE_UPDATE,//好友战斗次数更新事件
	EN_POWER_ATTRIBUTE_CHANGE,//战斗力发生改变事件
    EN_LEAGUE_ATTRIBUTE_CHANGE,
    EN_LEAGUE_FINISH_UPGRADE,
    EN_LEAGUE_MAPID_UPGRADE,
    EN_LEAGUE_TIME_UPGRADE,
	DayGuideUpdateAll,
	DayGuideUpdatePart,
	EN_Sevenday_Update,
	OnlineRwdCanGet,
	EN_OnlineRwd_Time,
	EN_Online_Reward_Update,
	EN_Everyday_Sign_Update,
	EN_Everyday_Reward_Update,
	EN_Lev_Reward_Update,
	EN_Login_Reward_Update,
	EN_Top_Reward_Update,
	EN_First_Recharge_Update,
	EN_WelfareOfWorld_Update,
	EN_WinSton_Update,
	EN_Reward_Update,
	EN_Pubsh_Event,
	UpdateInvestment,
	EN_PRAY_DATA_UPDAET,
	EN_PRAY_REWARD_EVENT,
	EN_SIGN_TIP_EVENT,
	EN_Grade_Update,
	EN_Beauty_Update,
	EN_Power_Update,
	EN_DUN_CD_TIME_UPDATE,//副本冷却时间更新
    EN_SET_NEXTSTAGE,
	OnUIMainOpenWinID,
	EN_MODEL_VIEW,
	OnModelViewChanged,
	ActCountUpdate,
    CHangeBubble,
	EN_ALL_ASSETS_LOADED_IN_SCENE,
	EN_BEGIN_LOAD_DUN_MAP,
	EN_DUN_TREASURE_BOX_UPDATE,
	EN_REFRESH_CALLON_HERO_TIME,//招贤倒计时刷新
	CreateRole_Character,
	NewGuide_RemovePrefab,
	ShowSkillTextEffect,
	/// <summary>
	/// Value 366, the end of the run that began at JL_UpdateEventTips.
	/// </summary>
	EN_CHANGE_ACCOUNT,//切换帐号

	/// <summary>
	/// Value 367, one after EN_CHANGE_ACCOUNT.
	/// </summary>
	OnGoddessInfoPush,
	OnRequestToFight,
	OnOfferBouquet,
	OnFlirt,
	OpenGoddessOfferMenu,
	FlirtCountPush,
	OnFeelingChange,
	OnCharmChange,
	OnGoddessInfoRefsh,
	OnGoddessArrowsOnClick,
	GODDESS_TALENT_UPDATE,
    GODDESS_TALENT_UNLOCK,
    GODDESS_UPGRADE,
	OnFormation,
    OutFormation,
	HeroListUpdate,
	HeroUpdate,
    LockHero,
	RefreshSkill,
    SaveSkill,
	UpdateFinalSkill,
    EN_MOVE_SUCCESS,
	EN_SUMMON_RET,//招贤结果
	EN_FRIEND_SHIP,//查询好感度
	EN_SUMMON_FreeRet,//免费招贤结果
	EN_INTERACT_SHOW,
	EN_REVENGE_RESULT_SHOW,//人妖复仇结果
	EN_FRIEND_LIST_UPDATE,//好友列表变更
	EN_CANAPPLY_LIST_UPDATE,//可申请列表
    EN_ENEMY_LIST_UPDATE,//仇敌列表变更
    EN_BLACK_LIST_UPDATE,//黑名单列表变更
	EN_APPLY_LIST_UPDATE,//申请列表变更
	UpdateDelFriend,
    EN_AgreeAll,
	EN_QUERY_PLAYER_INFO,/// 玩家信息返回
	EN_APPLY_NUM_UPDATE,/// 申请未读数量改变
	EN_ADD_ENEMY_EVENT,/// 添加仇敌事件
	EN_ADD_BLACK_LIST_EVENT,/// 添加黑名单
	EN_DELETE_LEAGUE,
	EN_PRESENT_UPDATE,
	FreindPrompt,
	EN_GET_VITALITY_EVENT,//领取精力
	EN_BUY_MAX_LIMIT_EVENT,//购买上限
	EN_APPLY_AGREE_OR_CONFUSE,//申请消息处理
	EN_CDN_FETCH_UPDATE,//赠送精力更新
	EN_FRIEND_SHIP_UPDATE,//好感度更新
	EN_FRIEND_FAVOUR_UPDATE,//友情点更新
	EN_INTERACT_SHOW_FRIEND,
	EN_INTERACT_SHOW_ENEMY,/// 查看玩家信息 仇敌界面
	EN_INTERACT_SHOW_BLACK,/// 查看玩家信息 人妖界面
	EN_GUIDE_SHOW,/// 关系系统引导
	EN_COLLECT_HERO_INFO_SHOW,//收集页面打开事件
	EN_OPEN_ONE_HERO_UPDATE,//打开一个英雄模板
	EN_TIPS_LOGIN_ERROR,
	EN_TIPS_CREATE_ROLE_ERROR,
	UpdateShop,
	PartUpdateShop,
	EN_LOGIN_IN_GAME_SUCCESS,
	EN_LOGIN_GOTTED_SERVER_TIME,
	EN_MODEL_TIP_INFORM,
	UPDATE_SUMMON_COUNT,//更新免费招贤剩余次数
	UpdateFightRecord,
	EN_BATTLE_HELPER_UPDATE,	// 友情战斗帮手更新
	SHOW_ITEM_EFFECT,
	PVP_ArenaDailyReward,//刷新每日奖励
	PVP_StairsRewardGet,//天梯领取奖励
	StroyPlay,
	StroyTextShowStart,
	StroyTextShowEnd,
	StroyPanel_AddPrefab,
	Disable_CheXiao,
	PauseGame,
	AddFightStroyPrefab,
	EndGame,
	WildMonsterReward,
	WildRequestRewardData,
	WildMonsterResultShow,
	LevelResultShow,
	PvpResultShow,
	LaddderResultShow,
	GameRetreat,
	ChangeSkillInitState,
	UpdateWuJiangPos_UI,
	UpdateWorldBossData,
	BeginWorldBoss,
	AttWorldBossCdTime,
	ChangePlaySkillUIData,
    ChangFollowHp,
    NotifyChangePlaySkill,
    ChangFightPlayHp,
    UpdateFightTimeScale,//更新关卡播放速度
    UpdateFightTimeScaleUIData,//调试查看战斗时间更新UI
	UpdateLoadingStart,//加载界面开始
	MoneyTree_GetReward,
	HeroImageResumRun,
	
	/// <summary>
	/// Value 462, one after HeroImageResumRun at 461.
	/// </summary>
	RefreshData,/// 刷新数据
	GenneralShanZhen,/// 武将上阵
	ShiBingShangZhen,/// 士兵上阵
	GetHeroData,/// 获得英雄数据
	AddHero,/// 添加武将
	RemoveHero,

	GetOneSolider,/// 获得一支军队
	WuJiangPatrol,/// 武将巡逻
	UpdateMainPlanePrompt,/// 更新主界面弹窗
	OpenWebView,/// 打开webview
	DestroyMainPlamePrompt,/// 销毁主界面弹窗
	ShowBuildIcon,/// 显示建筑图标

	UpdateArenaPrompt,/// 弹出竞技场
	UpdateStairPrompt,/// 弹出天梯
	UpdateStairRewardPrompt,/// 弹出天梯奖励
	UpdateWorldBossPrompt,/// 世界BOSS更新
	UpdateUnionBattlePrompt,/// 联盟战更新
	AddNewMail,/// 新邮件提示

	MainChatTips,/// 说完中限时提示
	CountryChatTips,/// 国战聊天气泡
	CountryNotice,/// 国战实时讯息
    CountryTask, /// 国战任务

	/// <summary>
	/// Value 484. It stands alone between blank lines but is still one after CountryTask at 483.
	/// </summary>
	Wan0Accunt,

	LoadServerList,////加载服务器列表
	UpdateApk,////更新包体
	BossDamageShow,
	UnionLevelDamageShow,
	LootFoodValueShow,
	CountryDataValueShow,
	FightShowWord,
	FightContainerShow,
	FightMaunalSkillTips,
	UI_LoadingStart,
	UI_LoadingFinshEnd,
	SetRaceMain,
	ClickBattleSkill,
    MissLoad,/// 错误的加载
	ShowSeed,

	FriendListData,/// 好友列表数据
	AddFriends,/// 添加好友

	QQPayBalance,/// QQ支付余额

	AllianceBattleBack,/// 联盟战返回
	WordBossResultBack,/// 世界BOSS结果返回
	UnionDResultBack,/// 联盟副本结果返回
	BattleRezultBack,/// 战斗结果返回
	OpenWait,/// 打开等待
	HarrPanelUpdate,/// 掠夺界面面板更新
	BattleUpdate,/// 战斗更新
	CleanFightData,/// 清除战斗数据
	BackNumBoss,/// 返回的Boss数量

	UpdateUnionTime,/// 更新联盟时间
	Equip_Back,/// 装备返回

	UpdatePrestige,/// 更新声望
	SetFightStatiticesData,//设置战斗数据

	ShowBarrageText,//展示弹幕
	ShowHiddenRetreatBtn,//显示隐藏的退出按钮

	UpdateLuckyPanData,///更新幸运盘数据
	UpdateLuckyPanNum,///更新数字在面板上
	WaBaoPanelEffects,///聚宝盆特效----聚宝盆幸运爆出
	UpdateWaBaoData,////更新聚宝盆数据
	LuckyRewardDataRefresh,///刷新幸运登录推荐奖励数据
	UpdateWaBaoRankData,////更新聚宝盆排名数据
	/// <summary>
	/// Value 524, the last member, so the enum holds 525 members. A new event added after it gets
	/// 525 without moving any existing value. It needs a comma after this name, because this member
	/// has none.
	/// </summary>
	UpdateDailyGiftsData///更新Vip礼包数据和月卡数据
}
