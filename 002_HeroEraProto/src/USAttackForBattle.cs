/*
 * A sequencer event with battle parameters for a grid range, an attack method and a camp; its fire
 * and process steps take no action.
 */
using UnityEngine;



[USequencerFriendlyName("Move Grid")]
[USequencerEvent("BattleEvent/Move Grid")]
class USAttackForBattle : USEventBase
{
    public int From = 0;
    public int To = 0;
    public AttackMethod Attck = AttackMethod.AutoAttack;
    public HeroEraProto.CampType Camp = HeroEraProto.CampType.camp_type_My_Army;
   
    public enum AttackMethod
    {
        Attack = 0,
        GoddessAttack = 1,
        AutoAttack = 2,
        MoveAndAttack
    }

    public override void FireEvent()
    {
      
    }

    public override void ProcessEvent(float deltaTime)
    {
    }

 
}
