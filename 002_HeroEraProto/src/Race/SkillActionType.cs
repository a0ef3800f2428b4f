namespace Race {
	public enum SkillActionType
	{
		None,
		AddBufferForOwnTeam,
		AddBufferForOwnUnit,
		AddBufferForIDsGuanLian,
		AddBufferForSelf,
		AddBufferForEnemyTeam,
		AddBufferForOwnMinHpTeam,
		AddBufferFowOwnMiniPercentHp,
		Null
	}
}
