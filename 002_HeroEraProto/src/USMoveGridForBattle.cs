/*
 * A sequencer event that holds a camp and from and to grid indices for a battle move; its setup,
 * fire and process methods take no action.
 */
using UnityEngine;



[USequencerFriendlyName("Move Grid")]
[USequencerEvent("BattleEvent/Move Grid)")]
class USMoveGridForBattle : USEventBase
{
    public HeroEraProto.CampType Camp;
    public int FromGrid = 0;
    public int ToGrid = 0;

   
    public static void SetParams()
    {
    }

    public override void FireEvent()
    {
    }

    public override void ProcessEvent(float deltaTime)
    {
    }
}
