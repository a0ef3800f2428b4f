/*
 * Wraps a soldier's battle stats: Init builds a BaseSoldier from a SoldierUnit, and
 * GetShiBingAttribute copies its values out through ref parameters.
 */
namespace Race 
{
    // ---------------------士兵数据--------------------------
    public class BeSoliderData
    {
        public BaseSoldier SoldierData;

        public BeSoliderData() { }

        /// <summary>
        /// Returns false for null data or an id of 0 or less. Otherwise it sets level and training
        /// level, then recomputes attributes on the same object.
        /// </summary>
        public bool Init(HeroEraProto.SoldierUnit data)
        {
            if (data == null || data.id <= 0)
                return false;

            SoldierData = new BaseSoldier(data.id);
            SoldierData.SetLvData(data.nlevel, data.ntrain_lev);
            SoldierData.UpdateSoldierAttribute(SoldierData);

            return true;
        }

        public void GetShiBingAttribute(ref float iATT, ref float iHp, ref float iDef, ref float DMGAdd,  
            ref float DMGSub, ref float BaseAdd, ref float BaseDel)
        {
            iATT = SoldierData.ShiBing_ATT;
			iDef = SoldierData.ShiBing_DEF;
			iHp = SoldierData.ShiBing_HP;
			DMGAdd = SoldierData.ShiBing_ATT_ADD;
			DMGSub = SoldierData.ShiBing_ATT_DEL;
			BaseAdd = SoldierData.ShiBing_ATT_BaseADD;
			BaseDel = SoldierData.ShiBing_ATT_BaseDEL;
		}
    }
}
