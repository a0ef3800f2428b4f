/// <summary>The ids of the popup tips (the Prompt table) that the code names.</summary>
public static class UI_PopupTips
{
    public const int ID_37160 = 37160;
    public const int ID_40090 = 40090;
}
