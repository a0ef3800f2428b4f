/*
 * Holds the per-slot state of a food-making grid as a Unity component: the hero uid, food and
 * food-book ids and name, the JL_CreatFood data, the current FoodChange, and a creation step with
 * its finish value. The properties pass straight through to the backing fields with no checks.
 */
using UnityEngine;

public class FoodGrid : MonoBehaviour
{
    long _NowHero_uID;
    int _NowFood_ID;
    string _NowFoodBook_Name;
    int _NowFoodBook_ID;
    JL_CreatFood _FoodData;
    FoodChange _NowFoodChange;
    /// <summary>
    /// Both counters start at 1 on a freshly added component; the setters accept any value.
    /// </summary>
    int _FoodCreatStep = 1;
    int _FoodCreatFinishValue = 1;

    public long NowHero_uID
    {
        get
        {
            return _NowHero_uID;
        }
        set
        {
            _NowHero_uID = value;
        }
    }
    public int NowFood_ID
    {
        get
        {
            return _NowFood_ID;
        }
        set
        {
            _NowFood_ID = value;
        }
    }
    public string NowFoodBook_Name
    {
        get
        {
            return _NowFoodBook_Name;
        }
        set
        {
            _NowFoodBook_Name = value;
        }
    }
    public int NowFoodBook_ID
    {
        get
        {
            return _NowFoodBook_ID;
        }
        set
        {
            _NowFoodBook_ID = value;
        }
    }
    public JL_CreatFood FoodData
    {
        get
        {
            return _FoodData;
        }
        set
        {
            _FoodData = value;
        }
    }
    public int FoodCreatStep
    {
        get
        {
            return _FoodCreatStep;
        }
        set
        {
            _FoodCreatStep = value;
        }
    }
    public int FoodCreatFinishValue
    {
        get
        {
            return _FoodCreatFinishValue;
        }
        set
        {
            _FoodCreatFinishValue = value;
        }
    }
    public FoodChange NowFoodChange
    {
        get
        {
            return _NowFoodChange;
        }
        set
        {
            _NowFoodChange = value;
        }
    }
}
