using System.Collections.Generic;
using Sellelio.Unity.Net.Client;
using HeroEraProto;

/// <summary>
/// The cookbook of the kitchen: each food of the item table that has materials is a recipe, by the
/// food's id. Its cooking goes by the server's cook messages: a recipe begun (its cost paid) is on
/// the fire at its first step, each step done moves it on, and after its last the food is served.
/// </summary>
public class FoodPanalDataManage : MonoSingleton<FoodPanalDataManage>
{
    private const ushort ROOT = (ushort)cmd.CmdRootType.CMD_ROOT_Cook;

    private Dictionary<int, JL_CreatFood> m_Cookbook = new Dictionary<int, JL_CreatFood>();
    private Dictionary<int, SC_CookStepFood> m_Cooking = new Dictionary<int, SC_CookStepFood>();

    public Dictionary<int, JL_CreatFood> CookbookDataDictionary
    {
        get { return m_Cookbook; }
    }

    /// <summary>The recipes on the fire, by the food's id: the step it is at and its last step.</summary>
    public Dictionary<int, SC_CookStepFood> CookingDataDictionary
    {
        get { return m_Cooking; }
    }

    protected override void Init()
    {
        m_Cookbook.Clear();
        foreach (var row in Config.instance.GetTable(Config.Table.item))
        {
            if (row.Value.GetProperty<List<int[]>>(PID.Material).Count > 0)
            {
                m_Cookbook[row.Key] = new JL_CreatFood(row.Value);
            }
        }
        NetworkManager net = MonoSingleton<NetworkManager>.Instance();
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.COOK_SC_ALL_DATA, COOK_SC_ALL_DATA);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.COOK_SC_DOFOOD_STATUE, COOK_SC_STEP_FOOD);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.COOK_SC_BEGIN_COOKFOOD, COOK_SC_STEP_FOOD);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.COOK_SC_DOFINISH_FOOD, COOK_SC_DOFINISH_FOOD);
    }

    #region 请求
    public void COOK_CS_ALL_DATA()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage(ROOT, (ushort)cmd.CmdMainType.COOK_SC_ALL_DATA);
    }

    /// <summary>Begins one of the recipe's food, its cost paid on the server.</summary>
    public void COOK_CS_BEGIN_COOKFOOD(int FoodID)
    {
        CS_CookBegin data = new CS_CookBegin();
        data.CookId = FoodID;
        data.CookNum = 1;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.COOK_CS_BEGIN_COOKFOOD);
    }

    /// <summary>Does the step the recipe on the fire is at (the last one finishes it).</summary>
    public void COOK_CS_DOFOOD_STATUE(int FoodID)
    {
        SC_CookStepFood step;
        if (!m_Cooking.TryGetValue(FoodID, out step)) return;
        CS_CookFooDtatu data = new CS_CookFooDtatu();
        data.Cookid = FoodID;
        data.CookStatue = step.CookStep;
        data.FinishStatue = step.CookStep >= step.CookFinish ? 1 : 0;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.COOK_CS_DOFOOD_STATUE);
    }
    #endregion

    #region 回复
    private void COOK_SC_ALL_DATA(ProtobufCommand comm)
    {
        SC_CookALLData msg = (SC_CookALLData)comm.Object;
        m_Cooking.Clear();
        for (int i = 0; i < msg.CookFood.Count; i++)
        {
            m_Cooking[msg.CookFood[i].Cookid] = msg.CookFood[i];
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateFoodCreatStatue);
    }

    /// <summary>A recipe's step: begun or moved on; step 0 when it is off the fire (served, or not begun).</summary>
    private void COOK_SC_STEP_FOOD(ProtobufCommand comm)
    {
        SC_CookStepFood msg = (SC_CookStepFood)comm.Object;
        if (msg.CookStep > 0)
        {
            m_Cooking[msg.Cookid] = msg;
        }
        else
        {
            m_Cooking.Remove(msg.Cookid);
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateFoodCreatStatue);
    }

    private void COOK_SC_DOFINISH_FOOD(ProtobufCommand comm)
    {
        SC_CookFoodFinish msg = (SC_CookFoodFinish)comm.Object;
        if (msg.cook_ret != 0)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(msg.cook_ret));
            return;
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateFoodCreatSucceed, msg);
    }
    #endregion
}
