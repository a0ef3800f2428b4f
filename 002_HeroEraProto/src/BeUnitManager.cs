using System.Collections.Generic;

namespace Race
{
	/// <summary>
	/// Owns the battle's units: hands out their IDs, steps them each logic frame and drops the
	/// ones whose death has run its course.
	/// </summary>
	public class BeUnitManager
	{
		protected List<BeUnit> m_akUnitList = new List<BeUnit>();
		private int m_iNextUnitID;

		public BeUnitManager()
		{
		}

		protected int GenerateUnitID()
		{
			return ++m_iNextUnitID;
		}

		public virtual BeUnit CreateUnit(BeMain pkMain)
		{
			BeUnit pkUnit = new BeUnit(pkMain);
			pkUnit.ID = GenerateUnitID();
			m_akUnitList.Add(pkUnit);
			return pkUnit;
		}

		public BeUnit GetUnitByID(int iID)
		{
			for (int i = 0; i < m_akUnitList.Count; i++)
			{
				if (m_akUnitList[i].ID == iID)
				{
					return m_akUnitList[i];
				}
			}
			return null;
		}

		public void Update(float fTime)
		{
			int iNum = 0;
			while (iNum < m_akUnitList.Count)
			{
				BeUnit pkUnit = m_akUnitList[iNum];
				if (pkUnit.States == BeUnitState.US_REMOVE)
				{
					pkUnit.Destroy();
					pkUnit.DestroyGameObj();
					m_akUnitList.RemoveAt(iNum);
					continue;
				}
				pkUnit.Update(fTime);
				++iNum;
			}
		}

		public void ClearData()
		{
			for (int i = 0; i < m_akUnitList.Count; i++)
			{
				m_akUnitList[i].Destroy();
				m_akUnitList[i].DestroyGameObj();
			}
			m_akUnitList.Clear();
		}
	}
}
