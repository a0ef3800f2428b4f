/*
 * Shared enums and one struct describing states, priorities, fight steps and event kinds, with no
 * behaviour of their own. Several enums start at 1 or 2 rather than 0, so a default-initialised
 * field of those types holds a value that matches no member.
 */
namespace DataManage
{
	public enum AllPendantType
	{
		PendantUI_Long = 0,
		PendantUI_Short = 1,
		PendantModel_Long = 2,
		PendantModel_Short = 3,
	}

	/// <summary>
	/// Priority_NO and Priority_Lock sit above the numbered priorities, at 4 and 5.
	/// </summary>
	public enum ControlPriority
	{
		Priority_One = 1,
		Priority_Two = 2,
		Priority_Three = 3,
		Priority_NO = 4,
		Priority_Lock = 5,
	}

	/// <summary>
	/// Members are numbered contiguously from 0 to 20, so a value can be range-checked against
	/// those two bounds.
	/// </summary>
	public enum FightCondition
	{
		TeamBack = 0,
		TeamAdvance = 1,
		CameraMoveNextTeam = 2,
		DataWaiter = 3,
		YuanSheAttack = 4,
		NoWork = 5,
		WaiteNextFight = 6,
		WaiterNextFlow = 7,
		WaiterNextFlow1 = 8,
		CavalryMove = 9,
		CavalryPrepare = 10,
		CavalryPaoShe = 11,
		PlayBeginEffect = 12,
		RestartPos = 13,
		BuBingMove = 14,
		WaiteFightActionEnd = 15,
		SkillCheck = 16,
		DoSkillAction = 17,
		SkillEnd = 18,
		ShowBufferEffect = 19,
		QiBingMovePrepare = 20,
	}

	public enum GVG_Case
	{
		InitData = 0,
		MovePos = 1,
		BegiFight = 2,
		Wait = 3,
		StopFight = 4,
	}

	public enum GVG_Change
	{
		One = 1,
		Two = 2,
		Three = 3,
		Wait = 4,
	}

	public enum HUDDrawTyp
	{
		MousterType = 0,
		GVGMousterType = 1,
		PlayerType = 2,
		BuildType = 3,
		GVGFightProgress = 4,
	}

	public enum MonterEventType
	{
		EventType_1 = 1,
		EventType_2 = 2,
		EventType_3 = 3,
		EventType_4 = 4,
		EventType_5 = 5,
		EventType_6 = 6,
		EventType_7 = 7,
		EventType_8 = 8,
	}

	public enum PendantFunction
	{
		Show = 0,
		Slider = 1,
	}

	public enum PlayerAnimatorChange
	{
		Run = 1,
		Show = 2,
		Death = 3,
		Stand = 4,
		ATT = 5,
		Walk = 6,
		Hit = 7,
	}

	/// <summary>
	/// As a value type, a default instance has uID 0 and EventID 0.
	/// </summary>
	public struct ServerSendMonsterData
	{
		public long uID;
		public int EventID;
	}

	public enum StatusManage
	{
		Patrol_Out = 1,
		Patrol_In = 2,
		Fight = 3,
		ReadyFight = 4,
		InBuild = 5,
		ReadyInBuild = 6,
		WinShow = 7,
		Standby = 8,
		FightWait = 9,
		UpdateData = 10,
		ReadyRemove = 11,
		No = 12,
	}

	/// <summary>
	/// Values 0 and 1 are unused; each Fight and Patrol state has a _Run counterpart exactly 6
	/// higher, e.g. Fight 3 and Fight_Run 9.
	/// </summary>
	public enum enumPlayerCase
	{
		Wait = 2,
		Fight = 3,
		Patrol_inside = 4,
		Patrol_inBuild = 5,
		Patrol_outside = 6,
		Rest = 7,
		OutoFight_Run = 8,
		Fight_Run = 9,
		Patrol_inside_Run = 10,
		Patrol_inBuild_Run = 11,
		Patrol_outside_Run = 12,
	}
}
