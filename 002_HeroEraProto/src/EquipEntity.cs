/*
 * Builds a display model for one equipment piece from server data plus several config tables. Two
 * constructors turn their protocol property lists into id/value int pairs for InitData. InitData
 * then reads the strength, equip, break and random-attribute tables in turn. Results land in
 * public fields: the owned attributes, the current main attribute, break bonuses, next-break
 * values and break costs. allAtrr gathers the owned attributes, the main attribute and the current
 * break bonuses into one list. Any exception is logged and then rethrown.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class EquipEntity
{
    public string equipDescr;
    public string equipIcon;
    public string particle;

    public int equipId;
    public int equipLevel;
    public string equipName;
    public int equipUnlockLevel;

    public int extraAddValue;
    public int upgradeCostNum;

    /// <summary>
    /// 固定突破属性
    /// </summary>
    public List<PropertyEntity> crackAllAttr = new List<PropertyEntity>();
    public PropertyEntity crackAttr;
    /// <summary>
    /// 当前突破等级的固定属性数目
    /// </summary>
    public int crackAttrCount;
    public List<ItemEntity> crackConsumable = new List<ItemEntity>();
    public int crackGold;
    public string crackIcon;
    public string crackSmallIcon;
    public string nextIcon;
    public string crackBattom;
    public int crackLevel;
    public int crackMineral;

    /// <summary>
    /// 装备所有属性（包括当前固有属性，随机属性，突破加成属性）
    /// </summary>
    public List<PropertyEntity> equipAllAttr = new List<PropertyEntity>();
    public List<PropertyEntity> equipMyAttr = new List<PropertyEntity>();
    /// <summary>
    /// 下一等级的基础属性
    /// </summary>
    public PropertyEntity baseAttrNext = new PropertyEntity();
    /// <summary>
    /// 当前等级属性
    /// </summary>
    public PropertyEntity baseAttrNow = new PropertyEntity();
    public List<PropertyEntity> allAtrr=new List<PropertyEntity>();

    public int maxLevel;
    public int extractTimes;

    public EquipEntity()
    {
    }
    /// <summary>
    /// The protocol's equip_leach_num ends up in extractTimes.
    /// </summary>
    public EquipEntity(HeroEraProto.OneEquipProp data)
    :this(data.equip_break_lv, data.equip_lv, data.equip_id, data.equip_leach_num, data.equip_prop)
    {

    }

    /// <summary>
    /// Hero equipment records carry no extraction count, so 0 is passed for it.
    /// </summary>
    public EquipEntity(HeroEraProto.WujiangEquipUnitData data)
        : this(data.nbreak_grade, data.nstrong_grade, data.nequip_id, 0, data.ness_array)
    {
    }

    /// <summary>
    /// Each protocol entry becomes an int pair [prop_id, prop_value], so both record types share
    /// InitData.
    /// </summary>
    public EquipEntity(int equip_break_lv, int equip_lv, int equip_id, int equip_leach_num, List<HeroEraProto.EquipProp> equip_prop)
    {
        List<int[]> equipProps = new List<int[]>();
        for(int i=0;i<equip_prop.Count;i++)
        {
            int[] pros=new int[2];
            pros[0] = equip_prop[i].prop_id;
            pros[1] = equip_prop[i].prop_value;
            equipProps.Add(pros);
        }
        InitData(equip_break_lv, equip_lv, equip_id, equip_leach_num, equipProps);
    }

    /// <summary>
    /// Same conversion for random attribute entries, as [TypePro, Property] pairs.
    /// </summary>
    public EquipEntity(int equip_break_lv, int equip_lv, int equip_id, int equip_leach_num, List<HeroEraProto.RandomNessData> equip_prop)
    {
        List<int[]> equipProps = new List<int[]>();
        for (int i = 0; i < equip_prop.Count; i++)
        {
            int[] pros = new int[2];
            pros[0] = equip_prop[i].TypePro;
            pros[1] = equip_prop[i].Property;
            equipProps.Add(pros);
        }
        InitData(equip_break_lv, equip_lv, equip_id, equip_leach_num, equipProps);
    }

    private void InitData(int equip_break_lv, int equip_lv, int equip_id, int equip_leach_num, List<int[]> equip_prop)
    {
        try
        {
            crackLevel = equip_break_lv;
            equipLevel = equip_lv;
            equipId = equip_id;
            extractTimes = equip_leach_num;
            // The strength table is keyed by the equipment level, and its Gold column becomes
            // upgradeCostNum.
            Property row = Config.Instance.GetRow(Config.Table.equip_str, equip_lv);
            if (row != null)
            {
                upgradeCostNum = row.GetProperty<int>(PID.Gold);
            }
            row = Config.Instance.GetRow(Config.Table.equip, equip_id);
            if (row != null)
            {
                equipName = row.GetProperty<string>(PID.Name);
                equipDescr = row.GetProperty<string>(PID.Description);
                equipIcon = row.GetProperty<string>(PID.Icon);
                particle = row.GetProperty<string>(PID.Big_Icon);
                equipUnlockLevel = row.GetProperty<int>(PID.Unlock_Lv);
                // crackAllAttr gathers every break attribute listed on the equip row, each built
                // from an [id, value] pair.
                List<int[]> proList = row.GetProperty<List<int[]>>(PID.Break_Attr);
                for (int j = 0; j < proList.Count; j++)
                {
                    PropertyEntity pro = new PropertyEntity(proList[j][0], proList[j][1]);
                    crackAllAttr.Add(pro);
                }
            }

            int i = 0;
            for (; i < equip_prop.Count; ++i)
            {
                int[] per = equip_prop[i];
                // Owned attributes carry the break level and are added to both equipMyAttr and
                // allAtrr.
                PropertyEntity myAttr = new PropertyEntity(per[0], per[1], equip_break_lv);
                equipMyAttr.Add(myAttr);
                allAtrr.Add(myAttr);
            }

            // crackList starts empty, so a missing break row adds no break bonuses below and
            // leaves crackAttr and crackAttrCount at their defaults.
            List<int[]> crackList = new List<int[]>();
            // The break table is keyed by the equipment id plus the current break level.
            row = Config.Instance.GetRow(Config.Table.Equip_Break, equip_id, equip_break_lv);
            if (row != null)
            {
                int[] pro = row.GetProperty<int[]>(PID.Main_Attr_Id);
                extraAddValue = row.GetProperty<int>(PID.Attr_Str_up);
                maxLevel = row.GetProperty<int>(PID.Max_level);
                crackMineral = row.GetProperty<int>(PID.Mineral);
                crackGold = row.GetProperty<int>(PID.Gold);
                crackIcon = row.GetProperty<string>(PID.Icon);
                crackSmallIcon = row.GetProperty<string>(PID.Icon_Small);
                nextIcon = row.GetProperty<string>(PID.NextIcon);
                crackBattom = row.GetProperty<string>(PID.Bottom);

                List<int[]> crackCnsumable = row.GetProperty<List<int[]>>(PID.Break_cost);
                crackList = row.GetProperty<List<int[]>>(PID.Break_Attr);
                for (int j = 0; j < crackCnsumable.Count; j++)
                {
                    // Each cost entry is [item id, count]. The item's icon, name and border come
                    // from its row, and ids without a row are logged and skipped.
                    row = Config.Instance.GetTabelInID(crackCnsumable[j][0]);
                    if (row != null) {
                        ItemEntity itemEntity = new ItemEntity();
                        itemEntity.Id=crackCnsumable[j][0];
                        itemEntity.Count=crackCnsumable[j][1];
                        itemEntity.Icon = row.GetProperty<string>(PID.Icon);
                        itemEntity.Name = row.GetProperty<string>(PID.Name);
                        // Border joins the Bottom string with the quality number; for example,
                        // Bottom "b" with quality 3 gives "b3".
                        itemEntity.Border = row.GetProperty<string>(PID.Bottom) + row.GetProperty<int>(PID.Quality);
                        crackConsumable.Add(itemEntity);
                    }
                    else
                    {
                        Logger.LogError("没有找到突破消耗材料");
                    }
                }

                int addValue = 0;
                // While the break level is below ceil(level/10), the main value is pro[1] plus
                // ((level-1)%10+1) steps of extraAddValue; otherwise it is pro[1] plus one step.
                // Example: level 23, break 2, base 50, step 4 gives ceil(2.3)=3 > 2, so 50 +
                // (22%10+1)*4 = 62. At break 3 the same level gives 50 + 4 = 54.
                if (crackLevel < Math.Ceiling(equipLevel / 10.0) )
                {
                    addValue = pro[1] + ((equipLevel-1) % 10 + 1) * extraAddValue;
                }
                else
                {
                    addValue = pro[1] + extraAddValue;
                }
                baseAttrNow = new PropertyEntity(pro[0], addValue);
                allAtrr.Add(baseAttrNow);
            }
            // Break bonuses of the current level are appended to allAtrr after the main attribute.
            for (int j = 0; j < crackList.Count; j++)
            {
                PropertyEntity pro = new PropertyEntity(crackList[j][0], crackList[j][1]);
                allAtrr.Add(pro);
            }


            List<int[]> crackNextList = new List<int[]>();
            // The next break row is read at break+1, capped at 10, so at break 10 or higher row 10
            // is read again.
            if (equip_break_lv < 10)
            {
                row = Config.Instance.GetRow(Config.Table.Equip_Break, equip_id, equip_break_lv + 1);
            }
            else
            {
                row = Config.Instance.GetRow(Config.Table.Equip_Break, equip_id, 10);
            }
            if (row != null)
            {
                crackNextList = row.GetProperty<List<int[]>>(PID.Break_Attr);
                int[] pro = row.GetProperty<int[]>(PID.Main_Attr_Id);
                baseAttrNext = new PropertyEntity(pro[0], pro[1]);
            }

            // With no current break attributes, crackAttrCount stays 0 and crackAttr stays null.
            if (crackList.Count > 0)
            {
                // A first entry with id 0 means no fixed break attribute yet, so the count is 0.
                // crackAttr then shows the first next-level entry, or null if that entry also has
                // id 0 or the next list is empty.
                if (crackList[0][0] == 0)
                {
                    crackAttrCount = 0;
                    if (crackNextList.Count > 0)
                    {
                        if (crackNextList[0][0] == 0)
                        {
                            crackAttr = null;
                        }
                        else
                        {
                            crackAttr = new PropertyEntity(crackNextList[0][0], crackNextList[0][1]);
                        }
                    }
                    else
                    {
                        Logger.Log("配置表错误，下一突破等级的属性没有");
                        crackAttr = null;
                    }
                }
                else
                {
                    // Otherwise crackAttr takes its id from the next list at index crackList.Count
                    // and its value from the next list's last entry. Example: 2 current and 3 next
                    // entries both read index 2. When the next list is not longer, crackAttr is
                    // null.
                    crackAttrCount = crackList.Count;
                    if (crackNextList.Count > crackList.Count)
                    {
                        crackAttr = new PropertyEntity(crackNextList[crackList.Count][0], crackNextList[crackNextList.Count - 1][1]);
                    }
                    else
                    {
                        crackAttr = null;
                    }
                }
            }
            // Random attributes for this id and break level fill equipAllAttr, each tagged with
            // the break level.
            row = Config.Instance.GetRow(Config.Table.equip_random_attr, equip_id, equip_break_lv);
            if (row != null)
            {
                List<int[]> equipDatas = row.GetProperty<List<int[]>>(PID.Random_Attr);
                for (int j = 0; j < equipDatas.Count; j++)
                {
                    PropertyEntity pro = new PropertyEntity(equipDatas[j][0], equipDatas[j][1], equip_break_lv);
                    equipAllAttr.Add(pro);
                }
            }
        }
        catch (Exception)
        {
            // The id is concatenated with the count as text; for example, id 1001 with 3
            // properties logs "10013".
            Logger.Log(equip_id+equip_prop.Count.ToString());
            throw;
        }
    }
}
