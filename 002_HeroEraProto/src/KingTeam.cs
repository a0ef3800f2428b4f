/*
 * Builds a lobby formation of unit models for one team on a grid of at most four rows by six
 * columns. InitTeamData spawns one KingUnit per counted unit from the race data and splits
 * commanders from soldiers. SetTeamPos then stores the origin and spacing, picks a layout from
 * WuJiangPos, fills UnitList and moves each placed unit to its cell. Each layout puts the
 * commanders in a front, middle or back row and centers a short last soldier row. iTeamIndex and
 * the parent and prefab objects must be set before InitTeamData, which must run before SetTeamPos.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Race;

public class KingTeam
{
    /// <summary>
    /// Row count returned by the last layout; it is -1 when WuJiangPos matched none of the three
    /// layouts.
    /// </summary>
    private int m_iCurRow;
    public int CurRow
    {
        get { return m_iCurRow; }
    }

    public const int Const_MAX_ROW = 4; //队伍最大行数
    public const int Const_MAX_Col = 6; //队伍最大列数

    public int Col_Space = 11;	//列间距
    public int Row_Space = 6;	//行间距
    public int RowDir = -1;	//行排列方向 -1 向内 1 向外
	
    private int m_iInitRowNum;	//初始化行数
    private int m_iInitColNum;	//初始化列数
    public int CurCol { get { return m_iInitColNum;} }  //当前列数

    private float m_iInitPosX;   //初始化 X
    private float m_iInitPosY;	//初始化 Y
    private float m_iInitPosZ;	//初始化 Z

    /// <summary>
    /// Read by InitTeamUnit through GetArryIndexByFlag, which maps 0 to 2 onto 1 to 3 and any other
    /// value onto -1.
    /// </summary>
    public int iTeamIndex = -1;	//编队序号
    /// <summary>
    /// Set by InitTeamUnit from the race data and compared with the WuJiangPosType values to pick a
    /// layout; a value matching none of them leaves the grid unfilled.
    /// </summary>
    public int WuJiangPos = -1;	//武将初始位置
    
    public GameObject ObjParent;
    public GameObject NameParent;
    public GameObject NamePrefab;
    public GameObject EffParent;
    public GameObject EffObj;

    /// <summary>
    /// Placement grid indexed [row, col] that holds the same KingUnit objects as the two lists
    /// below; empty cells stay null.
    /// </summary>
    public KingUnit[,] UnitList = new KingUnit[Const_MAX_ROW, Const_MAX_Col];

    public int InitRowNum
    {
        get { return m_iInitRowNum; }
        set { m_iInitRowNum = value; }
    }
    public int InitColNum
    {
        get { return m_iInitColNum; }
        set { m_iInitColNum = value; }
    }

    public float InitPosX { get { return m_iInitPosX; } }
    public float InitPosY { get { return m_iInitPosY; } }
    public float InitPosZ { get { return m_iInitPosZ; } }


    /// <summary>
    /// Units whose IsWuJiang is false, in spawn order; the layouts place them row by row in this
    /// order.
    /// </summary>
    private List<KingUnit> unitList = new List<KingUnit>();
    public List<KingUnit> m_akUnitList
    {
        get
        {
            return unitList;
        }
        private set
        {
            unitList = value;
        }
    }

    /// <summary>
    /// Commanders sorted by WuJiangPosistion, so the layouts fill columns 2, 3, 1 and 4 in that
    /// order.
    /// </summary>
    private List<KingUnit> wujiangList = new List<KingUnit>();
    public List<KingUnit> m_akWujiangList
    {
        get
        {
            return wujiangList;
        }
        private set
        {
            wujiangList = value;
        }
    }

    public KingTeam()
    {

    }

    /// <summary>
    /// Destroys only the units currently placed in UnitList and nulls their cells; the two lists
    /// keep their references until InitTeamUnit clears them.
    /// </summary>
    public void DestroyTeamUnit()
    {
        for (int row = 0; row < Const_MAX_ROW; row++)
        {
            for (int col = 0; col < Const_MAX_Col; col++)
            {
                if (UnitList[row, col] != null)
                {
                    UnitList[row, col].DestroyUnit();
                    UnitList[row, col] = null;
                }
            }
        }
    }

    /// <summary>
    /// The layouts divide by and index with the column count, so iColNum must be above zero and at
    /// most Const_MAX_Col.
    /// </summary>
    public void InitTeamData( int iRowNum, int iColNum )
    {
        m_iInitRowNum = iRowNum;
        m_iInitColNum = iColNum;

        InitTeamUnit();
    }

    /// <summary>
    /// Spawns one model per unit of each entry's Num and splits commanders from soldiers; none is
    /// spawned if no list exists for the team.
    /// </summary>
    private void InitTeamUnit()
    {
        //初始化内容
        m_akUnitList.Clear();
        m_akWujiangList.Clear();
        // iTeamIndex 1 maps to 2 here, so entry 1 is read below; an unmapped index gives -1 and
        // passes -2.
        int arrayIndex = GetArryIndexByFlag( iTeamIndex );

        List<BeUnitData> list = NoSingleton<BeRaceData>.Instance().GetUnitDataListByIndex(arrayIndex - 1);

        // Returning here leaves both lists empty and WuJiangPos at its previous value.
        if (list == null) return;

        WuJiangPos = NoSingleton<BeRaceData>.Instance().GetWuJiangPos(arrayIndex - 1);

        for (int i = 0; i < list.Count; i++)
        {
            BeUnitData bud = list[i];
            // Each entry spawns Num units that share its model, quality and name; a Num of zero or
            // less spawns none.
            for (int num = 0; num < bud.Num; num++)
            {
                KingUnit kitemp = new KingUnit();

                kitemp.ModelID = bud.ModelID;
                kitemp.Quality = bud.Quality;
                kitemp.Name = bud.Name;
                kitemp.IsWuJiang = bud.IsWuJiang;
                kitemp.WuJiangPosistion = bud.WuJiangPos;

                // The model may arrive later, so KingUnit keeps the position and name visibility
                // set before then and applies them when it does.
                kitemp.LoadModel(kitemp.ModelID, ObjParent.transform, NameParent, NamePrefab, EffParent, EffObj);

                if (bud.IsWuJiang)
                {
                    m_akWujiangList.Add(kitemp);
                }
                else
                {
                    m_akUnitList.Add(kitemp);
                }
            }
        }

        // Units with equal WuJiangPosistion may end up in any order, since List.Sort is not
        // stable.
        m_akWujiangList.Sort( (KingUnit a, KingUnit b) =>
        {
            return a.WuJiangPosistion.CompareTo(b.WuJiangPosistion);
        } );
    }

    //编队序号 转换 数组下标
    private int GetArryIndexByFlag(int iTeamIndex)
    {
        switch (iTeamIndex)
        {
            case 0:
                return 1;
            case 1:
                return 2;
            case 2:
                return 3;
        }
        return -1;
    }


    /// <summary>
    /// Overwrites the origin and spacing, then lays out the units spawned by InitTeamData and
    /// returns the resulting row count.
    /// </summary>
    public int SetTeamPos(float iInitX, float iInitY, float iInitZ,int iRow_Space,int iCol_Space,int iRowDir = -1)
    {
        m_iInitPosX = iInitX;
        m_iInitPosY = iInitY;
        m_iInitPosZ = iInitZ;

        Col_Space = iCol_Space;
        Row_Space = iRow_Space;
        RowDir = iRowDir;

        return UpdateUnitInitData();
    }

    private int UpdateUnitInitData()
    {
        //根据武将位置来确定站位
        int curRow = -1;
        switch (WuJiangPos)
        {
            case (int)BattleDefine.WuJiangPosType.WuJiangPos_Forward:
                {
                    curRow = UpdateUnitPosWuJiangQian();
                    break;
                }
            case (int)BattleDefine.WuJiangPosType.WuJiangPos_Middle:
                {
                    // More than Const_MAX_Col soldiers means at least two rows, so the commanders
                    // go between the full rows and the last one; six or fewer use the back layout.
                    if (m_akUnitList.Count > Const_MAX_Col)
                    {
                        curRow = UpdateUnitPosWuJiangZhong();
                    }
                    else
                    {
                        curRow = UpdateUnitPosWuJiangHou();
                    }

                    break;
                }
            case (int)BattleDefine.WuJiangPosType.WuJiangPos_Backward:
                {
                    curRow = UpdateUnitPosWuJiangHou();
                    break;
                }
        }

        m_iCurRow = curRow;

        // This runs even when no layout ran, moving whatever UnitList already holds.
        UpdateInitUnitPos();

        return curRow;
    }

    /// <summary>
    /// Front layout, where commanders take row 0 and the returned count includes that row. With 2
    /// commanders, 8 soldiers and 6 columns, the commanders go to row 0 columns 2 and 3, soldiers 0
    /// to 5 fill row 1, soldiers 6 and 7 take row 2 columns 2 and 3, and 3 is returned.
    /// </summary>
    private int UpdateUnitPosWuJiangQian()
    {
        int curRow = 0;
        //武将摆放
        int iIndex = 0;
        if (m_akWujiangList.Count > 0)
        {
            //按站位进行排序
            m_akWujiangList.Sort((KingUnit a, KingUnit b) =>
            {
                return a.WuJiangPosistion.CompareTo(b.WuJiangPosistion);
            });

            iIndex = 0;
            // Commander columns, center first; at most four commanders get a cell.
            int[] list = new int[] { 2, 3, 1, 4 };
            for (int i = 0; i < list.Length; i++)
            {
                if (iIndex < m_akWujiangList.Count)
                {
                    int col = list[i];
                    UnitList[0, col] = m_akWujiangList[iIndex];
                    UnitList[0, col].IsWuJiang = true;
                    UnitList[0, col].SetShowName(true);
                    iIndex++;
                }
            }
            curRow++;
        }

        //其他士兵摆放
        iIndex = 0;
        // Rounds up: 8 soldiers over 6 columns give 2 rows, and the loop below fills all but the
        // last of them whole.
        int a_iRowNum = m_akUnitList.Count / m_iInitColNum;
        if (m_akUnitList.Count % m_iInitColNum != 0)
        {
            a_iRowNum += 1;
        }

        for (int row = 0; row < a_iRowNum - 1; row++)
        {
            //顺序摆放
            for (int col = 0; col < m_iInitColNum; col++)
            {
                UnitList[curRow, col] = m_akUnitList[iIndex];
                UnitList[curRow, col].IsWuJiang = false;
                UnitList[curRow, col].SetShowName(false);
                iIndex++;
            }
            curRow++;
        }

        // Counts the last, possibly partial, row, which is then filled at curRow - 1.
        if (iIndex < m_akUnitList.Count)
        {
            curRow++;
        }

        // Centers the remainder: 2 soldiers left in 6 columns start at (6 - 2) / 2 = 2, and a full
        // remainder of 6 starts at 0.
        int def = (m_iInitColNum - (m_akUnitList.Count - iIndex)) / 2;
        for (int col = def; col < m_iInitColNum; col++)
        {
            if (iIndex < m_akUnitList.Count)
            {
                UnitList[curRow - 1, col] = m_akUnitList[iIndex];
                UnitList[curRow - 1, col].IsWuJiang = false;
                UnitList[curRow - 1, col].SetShowName(false);

                iIndex++;
            }
        }

        UnitNameShow();

        return curRow;
    }

    /// <summary>
    /// Middle layout: full soldier rows first, then the commander row, then the centered remainder.
    /// With 10 soldiers, 2 commanders and 6 columns, row 0 holds soldiers 0 to 5, the commanders
    /// take row 1 columns 2 and 3, soldiers 6 to 9 take row 2 columns 1 to 4, and 3 is returned.
    /// </summary>
    private int UpdateUnitPosWuJiangZhong()
    {
        int curRow = m_akUnitList.Count / m_iInitColNum;
        if (m_akUnitList.Count % m_iInitColNum != 0)
        {
            curRow += 1;
        }

        
        //其他士兵摆放
        int iIndex = 0;
        
        for (int row = 0; row < curRow - 1; row++)
        {
            //顺序摆放
            for (int col = 0; col < m_iInitColNum; col++)
            {
                UnitList[row, col] = m_akUnitList[iIndex];
                UnitList[row,col].IsWuJiang = false;
                UnitList[row, col].SetShowName(false);
                iIndex++;
            }
        }

        //武将摆放
        if (m_akWujiangList.Count > 0)
        {
            // Keeps the commander row index at 0 or above when the soldier row count is zero.
            if (curRow == 0)curRow = 1;
            //按站位进行排序
            m_akWujiangList.Sort((KingUnit a, KingUnit b) =>
            {
                return a.WuJiangPosistion.CompareTo(b.WuJiangPosistion);
            });

            int iIndex1 = 0;
            int[] list = new int[] { 2, 3, 1, 4 };
            for (int i = 0; i < 4; i++)
            {
                if (iIndex1 < m_akWujiangList.Count)
                {
                    int iCol = list[i];
                    UnitList[curRow - 1, iCol] = m_akWujiangList[iIndex1];
                    UnitList[curRow - 1, iCol].IsWuJiang = true;
                    UnitList[curRow - 1, iCol].SetShowName(true);
                    iIndex1++;
                }
            }
            curRow++;
        }

        int len = (m_iInitColNum - (m_akUnitList.Count - iIndex)) / 2;
        for (int col = len; col < m_iInitColNum; col++)
        {
            if (iIndex < m_akUnitList.Count)
            {
                UnitList[curRow - 1, col] = m_akUnitList[iIndex];
                UnitList[curRow - 1, col].IsWuJiang = false;
                UnitList[curRow - 1, col].SetShowName(false);

                iIndex++;
            }
        }

        UnitNameShow();

        return curRow;
    }

    //摆放武将至后排
    private int UpdateUnitPosWuJiangHou()
    {
        // The remainder is centered on the last soldier row and the commanders go one row behind
        // it. With 8 soldiers, 2 commanders and 6 columns, row 0 holds soldiers 0 to 5, soldiers 6
        // and 7 take row 1 columns 2 and 3, the commanders take row 2 columns 2 and 3, and 3 is
        // returned. With no soldiers the commanders take row 0.
        int curRow = m_akUnitList.Count / m_iInitColNum;
        if (m_akUnitList.Count % m_iInitColNum != 0)
        {
            curRow += 1;
        }

        //其他士兵摆放
        int iIndex = 0;

        for (int row = 0; row < curRow - 1; row++)
        {
            //顺序摆放
            for (int col = 0; col < m_iInitColNum; col++)
            {
                UnitList[row, col] = m_akUnitList[iIndex];
                UnitList[row, col].IsWuJiang = false;
                UnitList[row, col].SetShowName(false);
                iIndex++;
            }
        }


        int len = (m_iInitColNum - (m_akUnitList.Count - iIndex)) / 2;
        for (int col = len; col < m_iInitColNum; col++)
        {
            if (iIndex < m_akUnitList.Count)
            {
                UnitList[curRow - 1, col] = m_akUnitList[iIndex];
                UnitList[curRow - 1, col].IsWuJiang = false;
                UnitList[curRow - 1, col].SetShowName(false);

                iIndex++;
            }
        }

        // Runs before the commanders are placed, so the commander row shows its names through
        // SetShowName(true) below instead.
        UnitNameShow();

        //武将摆放
        if (m_akWujiangList.Count > 0)
        {
            //按站位进行排序
            m_akWujiangList.Sort((KingUnit a, KingUnit b) =>
            {
                return a.WuJiangPosistion.CompareTo(b.WuJiangPosistion);
            });

            iIndex = 0;

            int[] list = new int[] { 2, 3, 1, 4 };
            for (int i = 0; i < 4;i++ )
            {
                if (iIndex < m_akWujiangList.Count)
                {
                    int iCol = list[i];
                    UnitList[curRow, iCol] = m_akWujiangList[iIndex];
                    UnitList[curRow, iCol].IsWuJiang = true;
                    UnitList[curRow, iCol].SetShowName(true);
                    iIndex++;
                }
            }
            curRow++;
        }

        return curRow;
    }

    //显示每行的 头像
    private void UnitNameShow()
    {
        // Only rows 0 to 2 are checked. A row with a commander shows every name; any other row
        // shows only the name of its rightmost unit, since the layouts switched soldier names off.
        for (int row = 0; row < 3; row++)
        {
            int col = m_iInitColNum - 1;
            //首先检查该行是否有武将
            bool hasWuJiang = CheckHasWuJiang(row);

            if (hasWuJiang)
            {
                for (int i = 0; i < m_iInitColNum; i++)
                {
                    if (UnitList[row, i] != null)
                    {
                        UnitList[row, i].SetShowName(true);
                    }
                }
            }
            else
            {
                for (; col>=0;col--)
                {
                    if (UnitList[row, col] != null)
                    {
                        UnitList[row, col].SetShowName(true);
                        break;
                    }
                }
            }
        }
    }

    //检查该行是否有武将
    private bool CheckHasWuJiang(int index)
    {
        for (int col = 0; col < m_iInitColNum; col++)
        {
            if (UnitList[index, col] != null && UnitList[index, col].IsWuJiang)
            {
                return true;
            }
        }
        return false;
    }

    //设置 初始坐标
    public void UpdateInitUnitPos()
    {
        for (int row = 0; row < Const_MAX_ROW; row++)
        {
            for (int col = 0; col < Const_MAX_Col; col++)
            {
                KingUnit unit = UnitList[row, col];
                if (unit != null)
                {
                    // With InitPosX 10, Row_Space 6, RowDir -1, InitPosY 0 and Col_Space 11, the
                    // unit at row 2, column 3 gets 10 - (2 * 6 * -1) = 22 and 0 + 3 * 11 = 33,
                    // which SetPos receives as its X and Y with a Z of 0.
                    float zPos = InitPosX - (row * Row_Space  * RowDir);
                    float xPos = InitPosY + (col * Col_Space);
                    float yPos = 0;
                    unit.SetPos(zPos, xPos, yPos);
                }
            }
        }
    }
}
