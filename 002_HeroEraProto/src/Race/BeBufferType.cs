namespace Race {
	// Token: 0x020004CE RID: 1230
	public enum BeBufferType
	{
		// Token: 0x0400151B RID: 5403
		None,
		// Token: 0x0400151C RID: 5404
		DamageAddHpForMiniExceptSelf,
		// Token: 0x0400151D RID: 5405
		DamageAddMaxHpPrecentForMiniExceptSelf,
		// Token: 0x0400151E RID: 5406
		DamageBackCurHpPercent,
		// Token: 0x0400151F RID: 5407
		BeiChaoFeng,
		// Token: 0x04001520 RID: 5408
		IngorTargetDefensePercent = 6,
		// Token: 0x04001521 RID: 5409
		IngorTargetDefenseNum,
		// Token: 0x04001522 RID: 5410
		BackAttackCoef,
		// Token: 0x04001523 RID: 5411
		LiGunEffect,
		// Token: 0x04001524 RID: 5412
		PoJiaEffect,
		// Token: 0x04001525 RID: 5413
		ProjectileEffect,
		// Token: 0x04001526 RID: 5414
		CollisEffect,
		// Token: 0x04001527 RID: 5415
		TeamDamageAddAttack,
		// Token: 0x04001528 RID: 5416
		SeriDamageAddAttack,
		// Token: 0x04001529 RID: 5417
		DamageBackHpByDefense = 101,
		// Token: 0x0400152A RID: 5418
		DamageBackHpByDamage,
		// Token: 0x0400152B RID: 5419
		DamageParryPercent,
		// Token: 0x0400152C RID: 5420
		AdditionAttackBackUnitNum,
		// Token: 0x0400152D RID: 5421
		AdditionAttackFrontUnitNum,
		// Token: 0x0400152E RID: 5422
		MoreArrowForTarget,
		// Token: 0x0400152F RID: 5423
		AttackRowUnitNum,
		// Token: 0x04001530 RID: 5424
		NuJianAttackUnitNum,
		// Token: 0x04001531 RID: 5425
		QiColliNum,
		// Token: 0x04001532 RID: 5426
		DamageBackLoseHp,
		// Token: 0x04001533 RID: 5427
		DamageBackMaxHpPercent,
		// Token: 0x04001534 RID: 5428
		DamageInitiativeParryPercent = 112,
		// Token: 0x04001535 RID: 5429
		DamageStrategyParryPercent,
		// Token: 0x04001536 RID: 5430
		TeamCurHpDamage = 171,
		// Token: 0x04001537 RID: 5431
		TeamMaxHpDamage,
		// Token: 0x04001538 RID: 5432
		TeamLoseSelfHpDamage,
		// Token: 0x04001539 RID: 5433
		TeamLoseAttackedHpDamage,
		// Token: 0x0400153A RID: 5434
		DamageBySelfMaxHp,
		// Token: 0x0400153B RID: 5435
		HuYueZhanEffect = 180,
		// Token: 0x0400153C RID: 5436
		ThreeColArrowEffect,
		// Token: 0x0400153D RID: 5437
		ChangQuEffect,
		// Token: 0x0400153E RID: 5438
		YaoZhanEffect,
		// Token: 0x0400153F RID: 5439
		AttackBackHpByDamage = 201,
		// Token: 0x04001540 RID: 5440
		ForbiddenBackHp,
		// Token: 0x04001541 RID: 5441
		CleanGainBuffer,
		// Token: 0x04001542 RID: 5442
		CleanUnGainBuffer,
		// Token: 0x04001543 RID: 5443
		BackHpNum,
		// Token: 0x04001544 RID: 5444
		BackCurHpPercent,
		// Token: 0x04001545 RID: 5445
		BackMaxHpPercent,
		// Token: 0x04001546 RID: 5446
		DamageByCurHp,
		// Token: 0x04001547 RID: 5447
		DamageByMaxHp,
		// Token: 0x04001548 RID: 5448
		DamageByLostHp = 213,
		// Token: 0x04001549 RID: 5449
		DamageAbs = 210,
		// Token: 0x0400154A RID: 5450
		ShangHaiFanJi,
		// Token: 0x0400154B RID: 5451
		ResistStrategyDamageOnce,
		// Token: 0x0400154C RID: 5452
		DefenseNum = 403,
		// Token: 0x0400154D RID: 5453
		AddHpNum = 402,
		// Token: 0x0400154E RID: 5454
		Attack = 401,
		// Token: 0x0400154F RID: 5455
		AttackCoef = 301,
		// Token: 0x04001550 RID: 5456
		AddHpByMaxHpPercent = 302,
		// Token: 0x04001551 RID: 5457
		DefensePercent = 303,
		// Token: 0x04001552 RID: 5458
		TeamDamageAdd = 501,
		// Token: 0x04001553 RID: 5459
		SeriDamageAdd,
		// Token: 0x04001554 RID: 5460
		BranchDamageAdd,
		// Token: 0x04001555 RID: 5461
		TeamDamageSub,
		// Token: 0x04001556 RID: 5462
		SeriDamageSub,
		// Token: 0x04001557 RID: 5463
		BranchDamageSub,
		// Token: 0x04001558 RID: 5464
		ProjectileTarget = 601,
		// Token: 0x04001559 RID: 5465
		FixedTarget,
		// Token: 0x0400155A RID: 5466
		TransDamage,
		// Token: 0x0400155B RID: 5467
		TransformDamgeToEnemy,
		// Token: 0x0400155C RID: 5468
		IgnorFangyuJianMian = 701,
		// Token: 0x0400155D RID: 5469
		DamageAdd,
		// Token: 0x0400155E RID: 5470
		DamageSub,
		// Token: 0x0400155F RID: 5471
		SeriesSkillAttackCoef,
		// Token: 0x04001560 RID: 5472
		HeroSkillAttackCoef,
		// Token: 0x04001561 RID: 5473
		XiRaoAttackCoef,
		// Token: 0x04001562 RID: 5474
		DefAttackCoef,
		// Token: 0x04001563 RID: 5475
		DamageStrategyAdd,
		// Token: 0x04001564 RID: 5476
		DamageStrategySub,
		// Token: 0x04001565 RID: 5477
		MaxDamageBuffer = 900
	}
}
