/*
 * Produces a repeatable pseudo-random sequence from a seed, so the same seed always gives the same
 * values. Initialize must run first: it sets the seed and the pool state and resets the draw
 * counter. Each RandomInt step multiplies the pool by 16807 modulo 2^31−1, using Schrage's split
 * so the product never overflows an int. The ranged integer and float helpers each consume exactly
 * one RandomInt step.
 */
using UnityEngine;

namespace Race
{
    public class BeRandom
    {
        /// <summary>
        /// Modulus 2^31−1; RandomFloat divides by it to scale a draw into 0..1.
        /// </summary>
        private const int  RAND_INT_MAX      = 2147483647;
        private const int  RAND_CONST        =   16807;
        private const int  RAND_Q            =  127773;
        private const int  RAND_R            =    2836;
        private const int  DEFAULT_SEED      =    6364;

        //------------------------------------------------------
        private int     m_iSeed             = 0;        // 随机种子
        private int     m_uiPoolNum         = 0;        // 随机序列
        private int     m_uiCount           = 0;        // 已经随机了几次

        // 构造函数
        //------------------------------------------------------
        public BeRandom()
        {

        }

        // 初始化
        //------------------------------------------------------
        public void Initialize( int Seed = 0 )
        {
            // Zero would keep the generator at zero forever, so it is replaced by the default
            // seed.
            if ( Seed == 0 )
            {
                // 如果为0，则取默认
                m_iSeed = DEFAULT_SEED;
            }
            else
            {
                // 否则取设定
                m_iSeed = Seed;
            }

            // Restarting the pool from the seed makes the same seed replay the same sequence.
            m_uiPoolNum = m_iSeed;
            m_uiCount   = 0;
        }

        //------------------------------------------------------
        public int GetSeed()
        {
            return m_iSeed;
        }

        //------------------------------------------------------
        public int GetCount()
        {
            return m_uiCount;
        }

        //------------------------------------------------------
        public int GetPoolNum()
        {
            return m_uiPoolNum;
        }

        // 整数随机
        //------------------------------------------------------
        public int RandomInt()
        {
            // Schrage step: pool*16807 mod (2^31−1) is computed as 16807*(pool%q) − 2836*(pool/q).
            // For example, seed 6364 gives hi 0 and lo 6364, so the pool becomes 106959748.
            int hi = m_uiPoolNum / RAND_Q;
			int lo = m_uiPoolNum - hi * RAND_Q;
			m_uiPoolNum = RAND_CONST * lo - RAND_R * hi;
			// A zero pool would keep producing zero, so the default seed is put back in its place.
			if ( m_uiPoolNum == 0 )
			m_uiPoolNum = 6364;  

            int ret = m_uiPoolNum;
            // The pool may go negative; the caller gets its absolute value, while the pool keeps
            // its sign.
            if ( ret < 0 )
                ret = -ret;

            m_uiCount ++;

            return ret;
        }

        // 区间整数
        //------------------------------------------------------
        public int RandomInt(int iMin, int iMax)
        {
            // An empty or inverted range returns iMin and consumes no draw.
            if( iMax <= iMin )
                return iMin;

            // The result lies in [iMin, iMax). For example, with 106959748, RandomInt(0, 3)
            // returns 106959748 % 3 = 1.
            return iMin + RandomInt() % (iMax - iMin);
        }
 
        //------------------------------------------------------
        public float RandomFloat( float fMin, float fMax )
        {
            if ( fMax <= fMin )
                return fMin;

            // The non-negative draw divided by −(2^31−1) is zero or negative, and the next line
            // flips it, giving a fraction in 0..1.
            float ret = RandomInt() / -((float)RAND_INT_MAX);
            if ( ret < 0f)
                ret = -ret;

            return fMin + ( fMax - fMin ) * ( ret );
        }
    }
}
