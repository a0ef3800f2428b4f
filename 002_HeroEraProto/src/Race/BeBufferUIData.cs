/*
 * Plain data for one floating buff label: position, side flag, shown word and skill name.
 */
using System;

namespace Race
{
    public class BeBufferUIData
    {
        public float fX;
        public float fY;
        public float fZ;
        public bool isMy;
        public String kShowWord = string.Empty;
        public string skillName = string.Empty;

        public BeBufferUIData() { }
    }
}
