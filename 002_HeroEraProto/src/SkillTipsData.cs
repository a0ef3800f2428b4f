/*
 * Carries a team id, an own-team flag and a skill object transform.
 */
using UnityEngine;

public class SkillTipsData
{

    public int TeamID;
    public bool IsMyTeam;
    public Transform SkillObj;
}
