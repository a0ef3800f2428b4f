/*
 * Quantity-picker window for a purchase tied to a level, paid in diamonds, where each unit's price
 * depends on how many were already bought. OnOpen expects exactly three args {type, max quantity,
 * LevelEntity}. Only type 1 is handled; other types or argument counts close the window.
 * SetDataValue wires the slider and the add, sub and confirm buttons around NowSellNum, and every
 * price shown or checked comes from GetTotalPrice.
 */
using UnityEngine;

/*
// 1是购买体力
目前使用方式:
Type=1  数据类型是 LevelEntity 参考关卡数据里面的定义 
            args=new object[]{1,购买上限,LevelEntity}
*/
public class BuyPanal2 : UIWin
{
    #region 模型数据
    private UILabel SellLabel;      //售卖价格
    private UILabel UserLabel;      //购买数量
    private UISlider GoodsNumSlider;//拖动条
    private int NowSellNum = 1;     //售卖数量
    private int MaxGoodsNum;        //最大数量
    /// <summary>
    /// Copied from LevelEntity.BuyTimes; it offsets the price index so each new unit is priced
    /// after the earlier purchases.
    /// </summary>
    private int AlreadyBuyNum;      //已经购买数量 
    private LevelEntity levelEntity;//副本的数据
    #endregion 
    #region 系统函数
   protected override void OnInit()
    {
        UIEventListener.Get(transform.Find("BG/CloseButton").gameObject).onClick = delegate (GameObject obj) {
            UIManager.Instance().CloseWindow(ID);
        };

        transform.Find("BG/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48911);
        transform.Find("BG/SellPrice/title").GetComponent<UILabel>().text = Config.instance.GetTextById(48901);
        transform.Find("BG/ConfirmButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48548);


        SellLabel = transform.Find("BG/SellPrice").GetComponent<UILabel>();
        UserLabel = transform.Find("BG/UserNum").GetComponent<UILabel>();
        GoodsNumSlider = transform.Find("BG/SliderBg/Background").GetComponent<UISlider>();
        GoodsNumSlider.value = 0;
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        if (args.Length==3)
        {
            int type=(int)args[0];
            switch (type)
            {
                case 1:
                    {
                        levelEntity = args[2] as LevelEntity;
                        // args[2] must be a LevelEntity here; the as-cast gives null for any other
                        // type, and reading BuyTimes would then throw.
                        AlreadyBuyNum = levelEntity.BuyTimes;
                    }
                    break;
                default:
                    UIManager.Instance().CloseWindow(ID);
                    break;

            }
            MaxGoodsNum = (int)args[1];
            SetDataValue((int)args[0]);
        }
        else
        {
            UIManager.Instance().CloseWindow(ID);
        }    
        transform.Find("BG/MaxNum").GetComponent<UILabel>().text = MaxGoodsNum.ToString();

    }
    protected override void OnClose()
    {
        base.OnClose();
        GoodsNumSlider.value = 0;
        NowSellNum = 1;
        EventDelegate.Remove(GoodsNumSlider.onChange, () =>
        {
            return;
        });
    }
    #endregion
    #region 自定义函数
    /// <summary>
    /// 设置UI数值
    /// </summary>
    /// <param name="Type">购买类型 </param>
    private void SetDataValue(int Type)
    {
        // TemProce is captured by the onChange lambda, which overwrites it on every slider move.
        int TemProce = GetTotalPrice(Type, NowSellNum);
        SellLabel.text = TemProce.ToString();
        UserLabel.text = string.Format("{0}{1}", Config.instance.GetTextById(48912), NowSellNum);

        EventDelegate.Add(GoodsNumSlider.onChange, () =>
        {
            // Same mapping as the shop panel: floor(max × slider), clamped to the range 1..max.
            NowSellNum = (int)Mathf.Floor(MaxGoodsNum * GoodsNumSlider.value);
            if (NowSellNum >= MaxGoodsNum)
            {
                NowSellNum = MaxGoodsNum;
            }
            else if (NowSellNum <= 1)
            {
                NowSellNum = 1;
            }
            TemProce = GetTotalPrice(Type, NowSellNum);
            SellLabel.text = TemProce.ToString();
            UserLabel.text = string.Format("{0}{1}", Config.instance.GetTextById(48912), NowSellNum);
        });
        UIEventListener.Get(transform.Find("BG/SliderBg/AddButton").gameObject).onClick = delegate (GameObject obj) {
            NowSellNum += 1;
            if (NowSellNum >= MaxGoodsNum)
            {
                NowSellNum = MaxGoodsNum;
            }
            // Moving the slider fires onChange, which recomputes the quantity and the total price.
            GoodsNumSlider.value = (float)NowSellNum / MaxGoodsNum;
        };

        UIEventListener.Get(transform.Find("BG/SliderBg/SubButton").gameObject).onClick = delegate (GameObject obj) {
            NowSellNum -= 1;
            if (NowSellNum <= 1)
            {
                NowSellNum = 1;
            }
            GoodsNumSlider.value = (float)NowSellNum / MaxGoodsNum;
        };
        UIEventListener.Get(transform.Find("BG/ConfirmButton").gameObject).onClick = delegate (GameObject obj)
        {
            switch (Type)
            {
                case 1:
                    {
                        if (levelEntity == null)
                        {
                            return;
                        }
                        // The diamond check uses a freshly computed total for the final quantity.
                        // The buy request is sent only when the check passes, but the window
                        // closes either way.
                        if(Utils.CheckCostCondition(CurrencyType.Diamond, GetTotalPrice(Type,NowSellNum),true))
                             MonoSingleton<LevelDataManager>.instance.ROOTFB_CS_FB_BUYNUM(levelEntity.ChapterId, levelEntity.LevelId, NowSellNum);
                    }
                    break;
                    //购买体力
            }
            UIManager.Instance().CloseWindow(ID);
        };
    }
    private int GetTotalPrice(int Type, int num)
    {
        int ReturnPrice = 0;
        // Sums one price per unit, indexed from the purchases already made. With BuyTimes 2 and
        // num 3, it adds the prices at indices 2, 3 and 4. An unhandled type, or num of 0 or less,
        // returns 0.
        for (int i = 0; i < num; i++)
        {
            switch (Type)
            {
                case 1:
                    {
                        ReturnPrice += MonoSingleton<ShopUIManage>.instance.GetBuyPrice(171, AlreadyBuyNum + i);
                    }
                    break;
                    //购买体力
                default:
                    break;
            }
        }
        return ReturnPrice;
    }
    #endregion
}
