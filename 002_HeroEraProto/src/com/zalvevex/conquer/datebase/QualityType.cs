namespace  com.zalvevex.conquer.datebase
{
    /// <summary>
    /// Default (0) means no quality. Max (7) is the size that an array indexed directly by quality
    /// needs.
    /// </summary>
    public enum QualityType
    {
        Default = 0,//无
        White = 1,//白
        Green = 2,//绿
        Blue  = 3,//蓝
        Purple = 4,//紫
        Orange  = 5,//橙
        Red  = 6,  //红
        Max  = 7

    }
    
}
