using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// Equipment strengthening as EquipEntity works it out from the equip, equip_str and
    /// Equip_Break rows: the Iron Sword's attack starts at 30 at break level 0 (70 at 1) and
    /// grows by 4 a level.
    /// </summary>
    public class EquipTests
    {
        static void Tables()
        {
            if (!Resources.folders.Contains(Start.Scene.DataFolder()))
            {
                Resources.folders.Add(Start.Scene.DataFolder());
            }
            if (Config.instance == null)
            {
                new GameObject("Config").AddComponent<Config>();
            }
        }

        static EquipEntity Sword(int breakLevel, int level)
        {
            return new EquipEntity(breakLevel, level, 401001, 0, new List<HeroEraProto.EquipProp>());
        }

        [Fact]
        public void AttackGrowsWithinTheBlockNotYetBrokenThroughAndCostsTheLevelsGold()
        {
            Tables();

            EquipEntity level5 = Sword(0, 5);
            Assert.Equal(102, level5.baseAttrNow.id);
            Assert.Equal(30 + 5 * 4, level5.baseAttrNow.value);
            Assert.Equal(1000, level5.upgradeCostNum);

            // Level 11 after the first break-through counts from the break level's attack again.
            Assert.Equal(70 + 1 * 4, Sword(1, 11).baseAttrNow.value);
            // Broken through before the block's levels are reached, only one step is added.
            Assert.Equal(70 + 4, Sword(1, 10).baseAttrNow.value);
            Assert.Equal(10, Sword(0, 3).maxLevel);
        }

        [Fact]
        public void TheNextBreakThroughShowsTheAttributeItAdds()
        {
            Tables();

            // Break level 0 has no fixed attribute (id 0): the preview is level 1's first.
            EquipEntity unbroken = Sword(0, 10);
            Assert.Equal(0, unbroken.crackAttrCount);
            Assert.Equal(103, unbroken.crackAttr.id);
            Assert.Equal(70, unbroken.baseAttrNext.value);

            // Level 1 holds one attribute and level 2 adds HP: that is the preview.
            EquipEntity broken = Sword(1, 12);
            Assert.Equal(1, broken.crackAttrCount);
            Assert.Equal(101, broken.crackAttr.id);
            Assert.Equal(200, broken.crackAttr.value);
            Assert.Contains(broken.allAtrr, a => a.id == 103 && a.value == 20);
        }
    }
}
