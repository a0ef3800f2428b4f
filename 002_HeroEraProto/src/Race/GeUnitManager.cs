/*
 * Creates GeUnit instances, giving each a fresh ID and adding it to the inherited unit list.
 */
namespace Race
{
    public class GeUnitManager : BeUnitManager
    {
        public GeUnitManager()
        {
        }
        
        public override BeUnit CreateUnit( BeMain pkMain )
        {
            int id = GenerateUnitID();
            GeUnit pkUnit = new GeUnit(pkMain);
            if (pkUnit == null)
                return null;
            pkUnit.ID = id;
            m_akUnitList.Add(pkUnit);
            return pkUnit;
        }

    } // Class End
} // Namespace End
