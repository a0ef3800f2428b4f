/*
 * Builds and lays out the KingTeam groups for a match display. Init stores the scene parents and
 * loads the name and effect prefabs, and must run before UpdateShow. UpdateShow clears the old
 * team units, loads the match units into the BeRaceData singleton as a FriendLearn race, then
 * creates new teams that share those parents and prefabs. Destroy only clears team units.
 */
using System.Collections.Generic;
using UnityEngine;
using HeroEraProto;
using Race;

public class KingManager
{
    GameObject m_kUnitParent;
    GameObject m_kNameParent;
    GameObject m_EffParent;
    GameObject NameObject;
    GameObject KingEff;

    public KingTeam[] m_akTeams;
    int m_iColNum = 6;

    public void Init(GameObject UnitParent, GameObject NameParent, GameObject EffParent)
    {
        m_kUnitParent = UnitParent;
        m_kNameParent = NameParent;
        m_EffParent = EffParent;
        NameObject = Resources.Load("UI/KingName") as GameObject;
        KingEff = Resources.Load("UI/KingEff") as GameObject;
    }

    public void UpdateShow(List<MatchUnitProp> matchUnitPropList, RoleEntity data)
    {
        DestroyTeam();
        NoSingleton<BeRaceData>.Instance().InitDataFromFriendLearn(matchUnitPropList, RaceType.FriendLearn, data, null);
        CreateTeam();
    }

    public void Destroy()
    {
        DestroyTeam();
    }

    private void DestroyTeam()
    {
        if (m_akTeams != null)
        {
            for (int i = 0; i < (int)(ETeamIndex.ETeam_Max); ++i)
            {
                if (m_akTeams[i] != null)
                    m_akTeams[i].DestroyTeamUnit();
            }
        }
    }

    private void CreateTeam()
    {
        // One KingTeam is made for each ETeamIndex below ETeam_Max and given the shared parents
        // and prefabs, but only A, B and C get InitTeamData, each with 3 and m_iColNum 6.
        m_iColNum = 6;
        m_akTeams = new KingTeam[(int)(ETeamIndex.ETeam_Max)];
        for (int i = 0; i < (int)(ETeamIndex.ETeam_Max); ++i)
        {
            m_akTeams[i] = new KingTeam();
            m_akTeams[i].iTeamIndex = i;
            m_akTeams[i].ObjParent = m_kUnitParent;
            m_akTeams[i].NameParent = m_kNameParent;
            m_akTeams[i].NamePrefab = NameObject;
            m_akTeams[i].EffParent = m_EffParent;
            m_akTeams[i].EffObj = KingEff;
        }

        m_akTeams[(int)ETeamIndex.ETeam_A].InitTeamData(3, m_iColNum);
	    m_akTeams[(int)ETeamIndex.ETeam_B].InitTeamData(3, m_iColNum);
        m_akTeams[(int)ETeamIndex.ETeam_C].InitTeamData(3, m_iColNum);
        
        SetTeamInitPos();
    }

    protected void SetTeamInitPos()
    {
        int iPos_Z = 80;
        int iPos_X = 100;
        float fStart_X = 770;
        float fStart_Y = -580;
        float fStart_Z = 0;
        int iInterval_X = 140;

        int iLineNum = 0;
        float fTempStart_X = fStart_X;
        float fTempStart_Y = fStart_Y;
        float fTempStart_Z = fStart_Z;

        // Teams are placed leftward from X 770; after each team, X drops by iPos_X * (iLineNum -
        // 1) + iInterval_X. If A returns 3, B starts at 770 - (200 + 140) = 430; if B returns 2, C
        // starts at 430 - (100 + 140) = 190. A result of 0 leaves X unchanged.
        iLineNum = m_akTeams[(int)ETeamIndex.ETeam_A].SetTeamPos(fTempStart_X, fTempStart_Y, fTempStart_Z, iPos_X, iPos_Z);
        if (iLineNum >= 1)
            fTempStart_X -= iPos_X * (iLineNum - 1) + iInterval_X;

        iLineNum = m_akTeams[(int)ETeamIndex.ETeam_B].SetTeamPos(fTempStart_X, fTempStart_Y, fTempStart_Z, iPos_X, iPos_Z);
        if (iLineNum >= 1)
            fTempStart_X -= iPos_X * (iLineNum - 1) + iInterval_X;

        iLineNum = m_akTeams[(int)ETeamIndex.ETeam_C].SetTeamPos(fTempStart_X, fTempStart_Y, fTempStart_Z, iPos_X + 1, iPos_Z);
    }
}
