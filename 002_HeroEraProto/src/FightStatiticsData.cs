using System.Collections.Generic;

namespace Race
{
	/// <summary>
	/// A fight's statistics per unit type and camp: damage dealt by attacks and by skills, damage
	/// taken and hp healed, with each one's share and the MVP worked out at the end.
	/// </summary>
	public class FightStatiticsData
	{
		public Dictionary<int, StatiticsData> MyStatiticsData = new Dictionary<int, StatiticsData>();
		public Dictionary<int, StatiticsData> EnemyStatiticsData = new Dictionary<int, StatiticsData>();

		private StatiticsData GetData(BeUnit pkUnit)
		{
			Dictionary<int, StatiticsData> kDatas = pkUnit.Camp == BeTeamCamp.TeamCamp_My ? MyStatiticsData : EnemyStatiticsData;
			StatiticsData kData;
			if (!kDatas.TryGetValue(pkUnit.TypeID, out kData))
			{
				kData = new StatiticsData();
				kData.TypeID = pkUnit.TypeID;
				kData.Name = pkUnit.Name;
				kData.Icon = pkUnit.Icon;
				kData.IsWuJiang = pkUnit.IsWuJiang;
				kData.Quality = pkUnit.Quality;
				kDatas.Add(pkUnit.TypeID, kData);
			}
			return kData;
		}

		public void AddAttackDamage(BeUnit pkUnit, int iDamage)
		{
			if (pkUnit != null)
			{
				StatiticsData kData = GetData(pkUnit);
				kData.AttackDamage += iDamage;
				kData.SumDamage += iDamage;
			}
		}

		public void AddSkillDamamge(BeUnit pkUnit, int iDamage)
		{
			if (pkUnit != null)
			{
				StatiticsData kData = GetData(pkUnit);
				kData.SkillDamge += iDamage;
				kData.SumDamage += iDamage;
			}
		}

		public void AddBearDamge(BeUnit pkUnit, int iDamage)
		{
			if (pkUnit != null)
			{
				GetData(pkUnit).BearDamge += iDamage;
			}
		}

		public void AddRecoveryHp(BeUnit pkUnit, int iHp)
		{
			if (pkUnit != null)
			{
				GetData(pkUnit).RecoveryHp += iHp;
			}
		}

		/// <summary>
		/// Sets each entry's shares of its camp's totals (in percent, 0..100) and marks the camp's top damage dealer.
		/// </summary>
		public void CountPercent()
		{
			CountPercent(MyStatiticsData);
			CountPercent(EnemyStatiticsData);
		}

		private static void CountPercent(Dictionary<int, StatiticsData> kDatas)
		{
			float fAttack = 0, fSkill = 0, fBear = 0, fRecovery = 0;
			StatiticsData kMvp = null;
			foreach (StatiticsData kData in kDatas.Values)
			{
				fAttack += kData.AttackDamage;
				fSkill += kData.SkillDamge;
				fBear += kData.BearDamge;
				fRecovery += kData.RecoveryHp;
				kData.IsMvp = false;
				if (kMvp == null || kData.SumDamage > kMvp.SumDamage)
				{
					kMvp = kData;
				}
			}
			foreach (StatiticsData kData in kDatas.Values)
			{
				kData.AttackDamagePercent = fAttack > 0 ? kData.AttackDamage * 100 / fAttack : 0;
				kData.SkillDamgePercent = fSkill > 0 ? kData.SkillDamge * 100 / fSkill : 0;
				kData.BearDamgePercent = fBear > 0 ? kData.BearDamge * 100 / fBear : 0;
				kData.RecoveryHpPercent = fRecovery > 0 ? kData.RecoveryHp * 100 / fRecovery : 0;
			}
			if (kMvp != null)
			{
				kMvp.IsMvp = true;
			}
		}
	}
}
