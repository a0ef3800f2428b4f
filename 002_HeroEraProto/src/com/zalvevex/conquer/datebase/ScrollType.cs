/*
 * Scroll categories numbered from zero, so Max equals their count, three.
 */
namespace com.zalvevex.conquer.datebase
{
    public enum ScrollType
    {
        OperateAct = 0,        //运营活动
        GeneralsHero,           //武将推薦
        GeneralsTips,           //武将资料
        Max,                    
    }
}
