/*
 * Computes tiered prices from three integers read out of the Price config table. GetPrice reads
 * the three values for an item id, then either hands them to Calculate's Calculate_1 formula or
 * applies a formula inline; ids it does not list get a price of 0.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;


    public class MathCalculate
    {
        public static float Calculate(MathCalculateTye mathCalculateTye, int times = 0, params int[] args)
        {
            // Only Calculate_1 is handled; any other type, or fewer than three args, returns 0.
            float result = 0;
            switch (mathCalculateTye)
            {
                case MathCalculateTye.Calculate_1:
                    if (args.Length >= 3)
                    {
                        // All terms are int, so times / args[1] truncates before the multiply and
                        // the float is formed last: args {100, 5, 20} with times 12 gives 100 + 2
                        // * 20 = 140. A zero args[1] throws DivideByZeroException.
                        result = args[0] + times / args[1] * args[2];
                    }
                    break;
            }
            return result;
        }

        public static float GetPrice(int id, int times)
        {
            // The incoming count is shifted by one before use, so times 0 is priced as step 1.
            times += 1;
            float price = 0;
            if (id == 166)
            {
                int[] property = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    // Rows 1, 2 and 3 of this id's Price entries fill property[0..2]; the formulas
                    // below use them by position.
                    property[i] = Config.Instance.GetRow(Config.Table.Price, id, i + 1).GetProperty<int>(PID.Price);
                }
                // The ids from 166 to 182 all go through the shared Calculate_1 formula.
                price = MathCalculate.Calculate(MathCalculateTye.Calculate_1,times, property);
            }
            else if(id == 172)
            {
                int[] property = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    property[i] = Config.Instance.GetRow(Config.Table.Price, id, i + 1).GetProperty<int>(PID.Price);
                }
                price = MathCalculate.Calculate(MathCalculateTye.Calculate_1, times, property);
            }
            else if (id == 173)
            {
                int[] property = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    property[i] = Config.Instance.GetRow(Config.Table.Price, id, i + 1).GetProperty<int>(PID.Price);
                }
                price = MathCalculate.Calculate(MathCalculateTye.Calculate_1, times, property);
            }
            else if (id == 174)
            {
                int[] property = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    property[i] = Config.Instance.GetRow(Config.Table.Price, id, i + 1).GetProperty<int>(PID.Price);
                }
                price = MathCalculate.Calculate(MathCalculateTye.Calculate_1, times, property);
            }
            else if (id == 179)
            {
                int[] property = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    property[i] = Config.Instance.GetRow(Config.Table.Price, id, i + 1).GetProperty<int>(PID.Price);
                }
                price = MathCalculate.Calculate(MathCalculateTye.Calculate_1, times, property);
            }
            else if (id == 180)
            {
                int[] property = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    property[i] = Config.Instance.GetRow(Config.Table.Price, id, i + 1).GetProperty<int>(PID.Price);
                }
                price = MathCalculate.Calculate(MathCalculateTye.Calculate_1, times, property);
            }
            else if (id == 182)
            {
                int[] property = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    property[i] = Config.Instance.GetRow(Config.Table.Price, id, i + 1).GetProperty<int>(PID.Price);
                }
                price = MathCalculate.Calculate(MathCalculateTye.Calculate_1, times, property);
            }
            else if (id == 181)
            {
                int[] property = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    property[i] = Config.Instance.GetRow(Config.Table.Price, id, i + 1).GetProperty<int>(PID.Price);
                }
                price = MathCalculate.Calculate(MathCalculateTye.Calculate_1, times, property);
            }
            else if (id == 222)
            {
                int[] property = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    property[i] = Config.Instance.GetRow(Config.Table.Price, id, i + 1).GetProperty<int>(PID.Price);
                }
                // Same integer formula as Calculate_1, written inline: property {30, 3, 10} with
                // times 7 after the shift gives 30 + 2 * 10 = 50.
                price = property[0] + times / property[1] * property[2];
            }
            else if (id == 223)
            {
                int[] property = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    property[i] = Config.Instance.GetRow(Config.Table.Price, id, i + 1).GetProperty<int>(PID.Price);
                }
                price = property[0] + times / property[1] * property[2];
            }
            else if (id == 224)
            {
                int[] property = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    property[i] = Config.Instance.GetRow(Config.Table.Price, id, i + 1).GetProperty<int>(PID.Price);
                }
                // Unlike the other ids there is no division, so the price rises linearly with
                // every step: property {50, 2, 10} with shifted times 4 gives 50 + (4 + 2) * 10 =
                // 110.
                price = property[0] + (times + property[1]) * property[2];
            }
            // Any id not matched above falls through with price still 0.
            return price;
        }
    }
