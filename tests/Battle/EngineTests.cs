/*
 * Drives the battle engine on a tutorial fight's data and checks the damage formula, buffer
 * duration, target choice, command timing, battle skills and seed determinism. NewBattle builds
 * the start scene only while no Main object exists, then loads the fight's race data and starts a
 * BeMain with a seed. Tests either call CalcDamage and DoDamage directly or step the battle with
 * Update, which takes elapsed time and runs a logic frame only once a whole FreamTime has built
 * up.
 */
using System.Collections.Generic;
using Race;
using UnityEngine;
using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// The battle engine's rules on the shipped tutorial fight (Newly_Fight 1): my spearmen,
    /// archers and riders with a captain against the bandits.
    /// </summary>
    public class EngineTests
    {
        /// <summary>A bare battle on a tutorial fight's race data, skills used by hand.</summary>
        static BeMain NewBattle(int seed, int fight = 1)
        {
            if (GameObject.Find("Main") == null)
            {
                global::Start.Scene.Build(Game.Port);   // the scene as the start builds it
                Game.Frames(1);
            }
            // AutoSkill 0 keeps skills that are left to the player from being cast on their own,
            // which the command test checks.
            MonoSingleton<JL_GameSetDataManage>.Instance().AutoSkill = 0;
            Assert.True(NoSingleton<BeRaceData>.Instance().InitDataFromNewGuide(fight));
            BeMain main = new BeMain();
            main.Initialize(seed);
            BeMain.GuideFightID = 0;   // no story window here: no guide line stays pending for a fight after it
            return main;
        }

        /// <summary>
        /// Steps one FreamTime at a time and stops after 20000 updates, so a battle that never ends
        /// returns instead of looping; callers must check GameIsOver themselves.
        /// </summary>
        static void RunToEnd(BeMain main)
        {
            for (int i = 0; i < 20000 && !main.GameIsOver; i++)
            {
                main.Update(main.FreamTime);
            }
        }

        /// <summary>
        /// Returns the first unit whose IsWuJiang matches, so true picks a captain and false a
        /// soldier; null slots are skipped, and a team with no match gives null.
        /// </summary>
        static BeUnit FirstUnit(BeTeam team, bool wuJiang)
        {
            foreach (BeUnit unit in team.UnitList)
            {
                if (unit != null && unit.IsWuJiang == wuJiang)
                {
                    return unit;
                }
            }
            return null;
        }

        [Fact]
        public void DamageIsAttackLessDefenceScaledByTheReductionCoefficient()
        {
            BeMain main = NewBattle(7);
            BeUnit spearman = FirstUnit(main.m_akCampMy[0], false);   // attack 60
            BeUnit chief = FirstUnit(main.m_akCampEnemy[0], true);    // defence 30, coefficient 0.8
            BeUnit raider = FirstUnit(main.m_akCampEnemy[0], false);  // defence 15, coefficient 1

            // For the chief, (60 - 30) x 0.8 = 24; the raider's coefficient of 1 leaves the plain
            // difference, 45.
            Assert.Equal((60f - 30f) * 0.8f, main.CalcDamage(spearman, chief, Race.FightType.FT_Near_Normal_Attack, false), 3);
            Assert.Equal(60f - 15f, main.CalcDamage(spearman, raider, Race.FightType.FT_Near_Normal_Attack, false), 3);
            // a counter-attack strikes at half strength; a defence above the attack still lets a tenth through
            Assert.Equal((60f - 15f) * 0.5f, main.CalcDamage(spearman, raider, Race.FightType.FT_Passive_DeAttack, true), 3);
            // With defence 200 above the attack of 60, only the tenth floor passes: 60 x 0.1 = 6,
            // times the raider's coefficient of 1.
            raider.Defense = 200f;
            Assert.Equal(6f, main.CalcDamage(spearman, raider, Race.FightType.FT_Near_Normal_Attack, false), 3);

            int hp = chief.Hp;
            // A far attack takes the same 24 from the chief, so DoDamage removes exactly what
            // CalcDamage gives.
            main.DoDamage(spearman, chief, Race.FightType.FT_Far_Attack, false, true);
            Assert.Equal(hp - 24, chief.Hp);
            // Five hit points against a 6 point hit end at 0, not -1, and the unit counts as dead.
            raider.SetInitHp(5);
            main.DoDamage(spearman, raider, Race.FightType.FT_Far_Attack, false, true);
            Assert.Equal(0, raider.Hp);
            Assert.True(raider.CheckIsDeath());
        }

        [Fact]
        public void ABufferActsUntilItsRoundsAreOver()
        {
            BeMain main = NewBattle(7);
            BeUnit spearman = FirstUnit(main.m_akCampMy[0], false);
            BeUnit chief = FirstUnit(main.m_akCampEnemy[0], true);
            chief.SetInitHp(1000000);
            chief.AddBuffer(501, chief, 3);   // defence +30 for 2 infantry rounds
            // With the buffer, the defence of 60 equals the attack, so only the tenth floor
            // passes: (60 - 54) x 0.8 = 4.8.
            Assert.Equal((60f - 60f * 0.9f) * 0.8f, main.CalcDamage(spearman, chief, Race.FightType.FT_Near_Normal_Attack, false), 3);

            while (main.BowManRoundNum < 1)
            {
                main.Update(main.FreamTime);   // the first infantry phase is over
            }
            // Still 4.8 after one infantry phase, so the buffer is still on.
            Assert.Equal(60f * 0.1f * 0.8f, main.CalcDamage(spearman, chief, Race.FightType.FT_Near_Normal_Attack, false), 3);
            while (main.BowManRoundNum < 2)
            {
                main.Update(main.FreamTime);   // the second one too: the buffer is gone
            }
            // Back to (60 - 30) x 0.8 = 24 once the defence loses the +30.
            Assert.Equal(30f * 0.8f, main.CalcDamage(spearman, chief, Race.FightType.FT_Near_Normal_Attack, false), 3);
        }

        [Fact]
        public void ATeamAttacksTheFirstLivingTeamOfItsOrder()
        {
            BeMain main = NewBattle(7);
            BeTeam[] enemy = main.m_akCampEnemy;
            // While all enemy teams live, each of my teams takes the enemy team of its own index.
            Assert.Same(enemy[0], main.ChooseTargetTeam(main.m_akCampMy[0]));
            Assert.Same(enemy[1], main.ChooseTargetTeam(main.m_akCampMy[1]));
            Assert.Same(enemy[2], main.ChooseTargetTeam(main.m_akCampMy[2]));
            // Clearing IsNoDeath marks a team as dead. My team 0 then moves on to enemy team 2,
            // not team 1, so each team follows its own order.
            enemy[0].IsNoDeath = false;
            Assert.Same(enemy[2], main.ChooseTargetTeam(main.m_akCampMy[0]));
            Assert.Same(enemy[1], main.ChooseTargetTeam(main.m_akCampMy[1]));
            enemy[1].IsNoDeath = false;
            Assert.Same(enemy[2], main.ChooseTargetTeam(main.m_akCampMy[1]));
            enemy[2].IsNoDeath = false;
            Assert.Null(main.ChooseTargetTeam(main.m_akCampMy[0]));
        }

        [Fact]
        public void ACommandTakesEffectOnTheNextLogicFrame()
        {
            BeMain main = NewBattle(7);
            BeUnit captain = FirstUnit(main.m_akCampMy[0], true);
            BeUnit spearman = FirstUnit(main.m_akCampMy[0], false);
            BeUnit raider = FirstUnit(main.m_akCampEnemy[0], false);
            BeSkillData rally = captain.GetCeLveSkill();
            Assert.Equal(SkillState.Free, rally.State);
            main.Update(main.FreamTime * 2);
            Assert.Equal(SkillState.Free, rally.State);   // manual skills wait for the player

            BeCommand command = new BeCommand();
            command.cmdType = BeCommandType.CelveSkill;
            command.DataId = rally.SkillID;
            // The command is scheduled for the next logic frame; the two half-frame updates below
            // show it runs only after a full FreamTime has built up.
            command.FrameCount = main.FrameCount + 1;
            main.ActiveCommand.Add(command);
            main.Update(main.FreamTime * 0.5f);
            Assert.Equal(SkillState.Free, rally.State);
            main.Update(main.FreamTime * 0.5f);
            Assert.Equal(SkillState.SS_USE, rally.State);
            // the rally's buffer (attack +50%) is on the infantry now
            Assert.Equal(60f * 1.5f - 15f, main.CalcDamage(spearman, raider, Race.FightType.FT_Near_Normal_Attack, false), 3);
        }

        [Fact]
        public void ATeamsBattleSkillComesFromItsSoldiersTableRowAndActsWhileOpen()
        {
            BeMain main = NewBattle(7, 2);   // drummers (battle skill 1001: shield walls) lead my infantry
            BeUnit raider = FirstUnit(main.m_akCampEnemy[0], false);   // attack 50
            BeUnit archer = FirstUnit(main.m_akCampMy[1], false);      // defence 10
            BeUnit rider = FirstUnit(main.m_akCampMy[2], false);       // defence 25
            Assert.Equal(40f, main.CalcDamage(raider, archer, Race.FightType.FT_Near_Normal_Attack, false), 3);

            // Only the first of my three battle states is opened, and UpdateMyBattleSkillInitState
            // must follow to apply the change.
            main.MyBattleState = new List<int> { (int)BeOpenState.Open, 0, 0 };
            main.UpdateMyBattleSkillInitState();
            Assert.Equal(10f, main.CalcDamage(raider, archer, Race.FightType.FT_Near_Normal_Attack, false), 3);
            // The archer now takes 10, and the rider gets only the tenth floor, 50 x 0.1 = 5, so
            // its defence now reaches the raider's attack.
            Assert.Equal(50f * 0.1f, main.CalcDamage(raider, rider, Race.FightType.FT_Near_Normal_Attack, false), 3);

            main.MyBattleState = new List<int> { (int)BeOpenState.Close, 0, 0 };
            main.UpdateMyBattleSkillInitState();
            // Closing the state and updating again removes the effect, and the damage returns to
            // 40.
            Assert.Equal(40f, main.CalcDamage(raider, archer, Race.FightType.FT_Near_Normal_Attack, false), 3);
        }

        [Fact]
        public void TheSameSeedGivesTheSameBattle()
        {
            BeMain first = NewBattle(7);
            RunToEnd(first);
            BeMain second = NewBattle(7);
            RunToEnd(second);
            BeMain other = NewBattle(8);
            RunToEnd(other);

            Assert.True(first.GameIsOver);
            // Seed 7 run twice must give the same frame count, the same result and the same
            // remaining hit points for every team.
            Assert.Equal(first.FrameCount, second.FrameCount);
            Assert.Equal(first.IsWin, second.IsWin);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(first.m_akCampMy[i].GetTeamCurHp(), second.m_akCampMy[i].GetTeamCurHp());
                Assert.Equal(first.m_akCampEnemy[i].GetTeamCurHp(), second.m_akCampEnemy[i].GetTeamCurHp());
            }
            // Seed 8 must end on a different frame, which shows the seed changes the battle; this
            // assertion depends on these two seeds giving battles of different lengths.
            Assert.NotEqual(first.FrameCount, other.FrameCount);
        }
    }
}
