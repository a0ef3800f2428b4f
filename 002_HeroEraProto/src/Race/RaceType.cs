namespace Race {
	// Token: 0x02000482 RID: 1154
	public enum RaceType
	{
		// Token: 0x04001428 RID: 5160
		None,
		// Token: 0x04001429 RID: 5161
		FiledType,
		// Token: 0x0400142A RID: 5162
		MaterialEventsType,
		// Token: 0x0400142C RID: 5164
		AnimalsType,
		// Token: 0x0400142D RID: 5165
		LevelType,
		// Token: 0x0400142E RID: 5166
		ArenaType,
		// Token: 0x0400142F RID: 5167
		LadderType,
		// Token: 0x04001430 RID: 5168
		NewGuideType,
		// Token: 0x04001431 RID: 5169
		FriendLearn,
		// Token: 0x04001432 RID: 5170
		FriendLearn_Hero,
		// Token: 0x04001433 RID: 5171
		AllianceExpulsion,
		// Token: 0x04001434 RID: 5172
		AllianceOccupy,
		// Token: 0x04001435 RID: 5173
		WordBoss,
		// Token: 0x04001436 RID: 5174
		LootFood,
		// Token: 0x04001437 RID: 5175
		UnionLevel,
		// Token: 0x04001438 RID: 5176
		CountryFight,
		// Token: 0x04001439 RID: 5177
		TeacherFight
	}
}
