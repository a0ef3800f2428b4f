/*
 * Shows a monster's description and up to three general and three soldier icons for the
 * MonsterUnit passed to OnOpen, and starts a fight when the start button is clicked. OpenWindow
 * reads icon ids from the monster's Property and looks each one up in the monster_attr table.
 * Click_ATTMonster stores the monster's ids in FightDataManage, sends AttackMonster_ToS and clears
 * data. OnServerAttMouster, the reply callback, queues a fight scene whose setup builds a GeMain
 * from the stored _EventID, so the FightDataManage values must be set before the request goes out.
 */
using System.Collections.Generic;
using Race;
using UnityEngine;

public class JL_ATTMonsterInFigh : UIWin
{

  public UILabel Label;
  public UISprite WuJiang1;
  public UISprite WuJiang2;
  public UISprite WuJiang3;
  public UISprite ShiBing1;
  public UISprite ShiBing2;
  public UISprite ShiBing3;

  /// <summary> 攻击取消按钮 </summary>
  private Transform StopATT_Button;
  /// <summary> 攻击开始按钮 </summary>
  private Transform BeginATT_Button;

  /// <summary> 怪物的数据 </summary>
  private MonsterUnit data = null;
  #region  虚函数
  protected override void OnInit()
  {
    base.OnInit();

    //标题
    base.transform.Find("BG/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48697);//"征战"
                                                                                                      //后退
    StopATT_Button = base.transform.Find("BG/StopATT_Button");
    StopATT_Button.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48618); //"后退"
                                                                                                     //确定攻击
    BeginATT_Button = base.transform.Find("BG/BeginATT_Button");
    BeginATT_Button.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48397);//"征战开始"

    //1. 右上角按钮
    UIEventListener.Get(StopATT_Button.gameObject).onClick = (obj) => UIManager.Instance().CloseWindow(WinID.JL_ATTMonsterInFigh);


    //2.点击多功能按钮，开始战斗


    UIEventListener.Get(BeginATT_Button.gameObject).onClick = Click_ATTMonster;

  }
  /// <summary>
  /// base.OnOpen runs and the start button is un-greyed before args[0] is checked, so a null
  /// monster still opens the window, then shows a tip and closes it.
  /// </summary>
  protected override void OnOpen(params object[] args)
  {
    base.OnOpen(args);
    // Clears any grey-out left by an earlier click, since SetBtnGary only restores the button
    // after three seconds.
    Utils.GreyObject(BeginATT_Button, false, true);
    //重新加载内容
    InitData();
    //想征战界面传送怪物Unit
    MonsterUnit monster_1 = (MonsterUnit)args[0];
    data = monster_1;
    if (data == null)
    {
      //找不到怪物数据时，提示，并自动关闭此界面
      UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40180), 3, OpenType.PaoMaDeng);
      UIManager.Instance().CloseWindow(WinID.JL_ATTMonsterInFigh);
    }
    else
    {
      OpenWindow();
    }

  }
  protected override void OnClose()
  {
    base.OnClose();
  }
  #endregion
  #region  初始化数据

  /// <summary>
  /// 设置各种数据
  /// </summary>
  private void InitData()
  {





  }
  #endregion
  #region  回调
  /// <summary>
  /// 点击关闭窗口
  /// </summary>
  public void Click_ColseWin()//征战界面的X按钮）
  {

  }

  /// <summary>
  /// 点击攻击怪物
  /// </summary>
  public void Click_ATTMonster(GameObject obj)//界面的“征战开始”
  {

    // Greys the clicked button and starts SetBtnGary, which restores it after three seconds, then
    // closes the window before data is used.
    Utils.GreyObject(obj.transform, true);
    StartCoroutine(SetBtnGary(obj));
    UIManager.Instance().CloseWindow(WinID.JL_ATTMonsterInFigh);

    // The stored uid and the sent uid are both data.uID minus RoleUnitDataManage.Add_uID, cast to
    // int; for example, uID 1000 with Add_uID 900 gives 100.
    FightDataManage.Instance()._monsterUID = (int)(data.uID-RoleUnitDataManage.Add_uID);
    FightDataManage.Instance()._EventType = (int)data.MonsterType;
    FightDataManage.Instance()._EventID = data.ID;

    // IsWin is reset to false before each attack request.
    FightDataManage.Instance().IsWin = false;

    //向服务器发送
    HeroEraProto.AttackMonster_ToS data1 = new HeroEraProto.AttackMonster_ToS();
    data1.WildMonster_uid = (int)(data.uID - RoleUnitDataManage.Add_uID);
    NetworkManager.Instance().
      SendMessageWithCD(data1, cmd.CmdRootType.CMD_ROOT_WILD_MONSTER, cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM, 0, OnServerAttMouster, cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM);


    // data is cleared after sending; OnOpen sets it again the next time the window opens.
    data = null;
  }
  private System.Collections.IEnumerator SetBtnGary(GameObject obj)
  {
    yield return new WaitForSeconds(3);
    Utils.GreyObject(obj.transform, false, true);
  }
  /// <summary>
  /// The reply's content is not read; the queued setup takes _EventID from FightDataManage, which
  /// Click_ATTMonster set before sending.
  /// </summary>
  private void OnServerAttMouster(Sellelio.Unity.Net.Client.ProtobufCommand data)
  {
    MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(
      () =>
     {
       GeMain battleData = new GeMain();
       NoSingleton<BeRaceData>.Instance().
       InitDataFromFiledType(FightDataManage.Instance()._EventID,battleData);
       JL_FightScene.instance.SetRaceMain(battleData);

     }
      );
  }
  #endregion
  #region Private Functions

  /// <summary>
  /// 打开窗口
  /// </summary>
  private void OpenWindow()
  {
    // A null MonsterData only logs an error and leaves the description and icons as they were.
    Property monsterAttr = data.MonsterData;
    if (monsterAttr != null)
    {
      //武将图片
      List<string> generals = new List<string>();
      // Each general id is looked up in monster_attr, and ids with no row are skipped, so fewer
      // than three general icons can show.
      int[] hero = monsterAttr.GetProperty<int[]>(PID.General_Icon);
      for (int i = 0; i < hero.Length; i++)
      {
        Property propertyGeneral = Config.Instance.GetRow(Config.Table.monster_attr, hero[i]);
        if (propertyGeneral != null)
        {
          generals.Add(propertyGeneral.GetProperty<string>(PID.Icon));
        }
      }
      //士兵图片
      List<string> soldiers = new List<string>();
      PID[] soldierIconPID = new PID[]{
           PID.Soldier_Infantry,
           PID.Soldier_Archer,
           PID.Soldier_Cavalry
      };
      for (int i = 0; i < soldierIconPID.Length; i++)
      {
        // A missing soldier property defaults to 0 and that id is still looked up; rows that are
        // not found are skipped.
        Property propertyGeneral = Config.Instance.GetRow(Config.Table.monster_attr, monsterAttr.GetProperty<int>(soldierIconPID[i], 0));
        if (propertyGeneral != null)
        {
          soldiers.Add(propertyGeneral.GetProperty<string>(PID.Icon));
        }
      }
      //怪物描述
      Label.text = monsterAttr.GetProperty<string>(PID.Description, "null");
      UISprite[] generalImages = new UISprite[] { WuJiang1, WuJiang2, WuJiang3 };
      // All three sprites are hidden first and only as many as were found are shown again. For
      // example, two generals show WuJiang1 and WuJiang2 and leave WuJiang3 hidden.
      for (int i = 0; i < 3; i++)
      {
        generalImages[i].gameObject.SetActive(false);
      }
      for (int i = 0; i < generals.Count; i++)
      {
        generalImages[i].gameObject.SetActive(true);
        generalImages[i].spriteName = generals[i];
      }
      UISprite[] soldierImages = new UISprite[] { ShiBing1, ShiBing2, ShiBing3 };
      for (int i = 0; i < 3; i++)
      {
        soldierImages[i].gameObject.SetActive(false);
      }
      for (int i = 0; i < soldiers.Count; i++)
      {
        soldierImages[i].gameObject.SetActive(true);
        soldierImages[i].spriteName = soldiers[i];
      }

    }
    else
    {
      Logger.LogError("JL_ATTMonsterUI界面获取怪物表失败！");
    }
  }

  #endregion
}
