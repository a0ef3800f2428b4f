using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The kitchen (the main map's building 9): a slot (FoodGrid) a recipe of the cookbook, with the
/// food held, the materials held against those needed and its gold or diamond cost. Its button
/// begins the food when all are held; once on the fire it does the recipe's steps, and after the
/// last the food is served into the bag.
/// </summary>
public class CreatFoodPanal : UIWin
{
    private ValvaniaWrapContent m_wrap;
    private List<int> m_foodList = new List<int>();

    protected override void OnInit()
    {
        base.OnInit();
        transform.Find("BG/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(4408);
        m_wrap = transform.Find("BG/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        m_wrap.onInitializeItem = OnInitializeItem;
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(WinID.CreatFoodPanal);
        };
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateFoodCreatStatue, RefreshGrid);
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateFoodCreatSucceed, RefreshGrid);
        m_foodList = new List<int>(MonoSingleton<FoodPanalDataManage>.instance.CookbookDataDictionary.Keys);
        m_foodList.Sort();
        m_wrap.Init(0, m_foodList.Count);
        // The recipes on the fire come with the server's answer, which redraws the slots.
        MonoSingleton<FoodPanalDataManage>.instance.COOK_CS_ALL_DATA();
    }

    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateFoodCreatStatue, RefreshGrid);
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateFoodCreatSucceed, RefreshGrid);
    }

    private void RefreshGrid()
    {
        m_wrap.RefreshChildData();
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < m_foodList.Count)
        {
            SetFoodGrid(go.GetComponent<FoodGrid>(), m_foodList[realIndex]);
        }
    }

    private void SetFoodGrid(FoodGrid grid, int FoodID)
    {
        ItemEntity food = new ItemEntity(FoodID);
        grid.NowFood_ID = FoodID;
        grid.NowFoodBook_ID = FoodID;
        grid.NowFoodBook_Name = food.Name;
        grid.FoodData = MonoSingleton<FoodPanalDataManage>.instance.CookbookDataDictionary[FoodID];
        HeroEraProto.SC_CookStepFood step;
        bool cooking = MonoSingleton<FoodPanalDataManage>.instance.CookingDataDictionary.TryGetValue(FoodID, out step);
        grid.FoodCreatStep = cooking ? step.CookStep : 1;
        grid.FoodCreatFinishValue = cooking ? step.CookFinish : 1;

        Transform T = grid.transform;
        T.Find("Icon").GetComponent<UISprite>().spriteName = food.Icon;
        T.Find("Name").GetComponent<UILabel>().text = food.Name;
        T.Find("Num").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4411), MonoSingleton<BagDataManager>.instance.GetPropNum(FoodID));
        // Each material as its name and the count held against the count needed.
        bool enough = true;
        string materials = string.Empty;
        foreach (int[] material in grid.FoodData.FoodCreatMaterial)
        {
            int held = MonoSingleton<BagDataManager>.instance.GetPropNum(material[0]);
            enough &= held >= material[1];
            materials += string.Format("{0} {1}/{2}  ", new ItemEntity(material[0]).Name, held, material[1]);
        }
        T.Find("Material").GetComponent<UILabel>().text = materials.Trim();
        // A gem cost, when set, stands in place of the gold cost.
        CurrencyType currency = grid.FoodData.FoodCreatGem > 0 ? CurrencyType.Diamond : CurrencyType.Gold;
        int cost = grid.FoodData.FoodCreatGem > 0 ? grid.FoodData.FoodCreatGem : grid.FoodData.FoodCreatGold;
        T.Find("Cost").GetComponent<UILabel>().text = cost.ToString();
        T.Find("Cost/Icon").GetComponent<UISprite>().spriteName = new ItemEntity((int)currency).Icon;
        grid.NowFoodChange = cooking ? FoodChange.NowSelect : (enough && Utils.CheckCostCondition(currency, cost, false) ? FoodChange.CanSelect : FoodChange.No);

        Transform btn = T.Find("BtnCook");
        btn.Find("Label").GetComponent<UILabel>().text = cooking ? string.Format(Config.instance.GetTextById(4410), grid.FoodCreatStep, grid.FoodCreatFinishValue) : Config.instance.GetTextById(4409);
        UIEventListener.Get(btn.gameObject).onClick = (go) =>
        {
            if (grid.NowFoodChange == FoodChange.NowSelect)
            {
                MonoSingleton<FoodPanalDataManage>.instance.COOK_CS_DOFOOD_STATUE(FoodID);
                return;
            }
            // What is short shows its tip (held/needed); all held, the food is begun.
            foreach (int[] material in grid.FoodData.FoodCreatMaterial)
            {
                if (!Utils.CheckGoodsEnough(material[0], material[1])) return;
            }
            if (Utils.CheckCostCondition(currency, cost))
            {
                MonoSingleton<FoodPanalDataManage>.instance.COOK_CS_BEGIN_COOKFOOD(FoodID);
            }
        };
    }
}
