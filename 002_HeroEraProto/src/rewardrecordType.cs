/// <summary>
/// The kinds of reward record that the main screen's broadcast tells of: each is a Type of the
/// scene_chat table, whose lines word it. OfflineBenefits is the hang-up record, whose time counts in
/// minutes (ChatDataManager's default kind, 6).
/// </summary>
public static class rewardrecordType
{
    public const int OfflineBenefits = 6;
    public const int Siege = 7;
}
