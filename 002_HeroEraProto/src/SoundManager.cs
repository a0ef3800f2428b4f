/// <summary>The sounds the code names, as ids of the SoundTable (Main.PlaySound).</summary>
public static class SoundManager
{
    public static class SoundEnum
    {
        public const int sound_btn_2 = 2;
    }
}
