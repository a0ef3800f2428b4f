/*
 * Static float helpers: the angle between two 2D vectors in degrees, a clamped step toward a
 * target, 3D distance, and in-place normalization. Zero-length inputs return 0 or leave values
 * unchanged instead of dividing by zero.
 */
using System;
using Race;

namespace Race
{
    public class RaceUtility
    {
        /// <summary>
        /// Returns an unsigned 0 to 180 degrees. For example, (1, 0) to (0, 1): dot 0, cos 0, acos
        /// 1.5708, and 180 * 1.5708 / 3.14159 ≈ 90.
        /// </summary>
        public static float Angle(float fromX, float fromY, float toX, float toY)
        {
            float dotValue = fromX * toX + fromY * toY;
            float fromLen = fromX * fromX + fromY * fromY;
            float toLen = toX * toX + toY * toY;

            fromLen = (float)System.Math.Sqrt(fromLen);
            toLen = (float)System.Math.Sqrt(toLen);
            if (fromLen <= 0 || toLen <= 0)
            {
                return 0;
            }
            float cosValue  = dotValue / (fromLen * toLen);
            // Rounding can push cosValue slightly past ±1, so it is clamped before Acos.
            if (cosValue > 1)
            {
                cosValue = 1;
            }
            if (cosValue < -1)
            {
                cosValue = -1;
            }
            float angle =  (float)System.Math.Acos(cosValue);
            return 180 * angle / 3.14159F;

        }

        /// <summary>
        /// Moves at most MovDis along the line and never past the target. From (0,0,0) to (10,0,0),
        /// MovDis 4 gives percent 0.4 and the point (4,0,0). MovDis 15 clamps to 1 and lands on the
        /// target. A negative MovDis leaves the point where it is.
        /// </summary>
        public static void MoveTowards(float fromX, float fromY, float fromZ, float targetX, float targetY, float targetZ, float MovDis, ref float outX,ref float outY ,ref float outZ)
        {
            float dirX = targetX - fromX;
            float dirY = targetY - fromY;
            float dirZ = targetZ - fromZ;
            float dist = Distance(fromX, fromY, fromZ, targetX, targetY, targetZ);
            if (dist <= 0)
            {
                outX = fromX;
                outY = fromY;
                outZ = fromZ;
                return;
            }

            float percent = MovDis / dist;
            if( percent <= 0 )
            {
                percent = 0;
            }
            if( percent >= 1 )
            {
                percent = 1;
            }

            outX = fromX + percent * dirX;
            outY = fromY + percent * dirY;
            outZ = fromZ + percent * dirZ;
        }

        public static float Distance(float fromX, float fromY, float fromZ, float targetX, float targetY, float targetZ)
        {
            float dirX = targetX - fromX;
            float dirY = targetY - fromY;
            float dirZ = targetZ - fromZ;
            float len = dirX * dirX + dirY * dirY + dirZ * dirZ;
            if (len <= 0)
            {
                return 0;
            }

            len = (float)System.Math.Sqrt(len);
            return len;
        }

        /// <summary>
        /// A zero vector is left unchanged rather than divided by zero.
        /// </summary>
        public static void Normalize(ref float x,  ref float y,  ref float z)
        {
            float len = x * x + y * y + z * z;
            len = (float)System.Math.Sqrt(len);
            if (len <= 0)
            {
                return;
            }
            if (len > 0)
            {
                x = x / len;
                y = y / len;
                z = z / len;
            }
        }
     }
    
    
}
