/// <summary>
/// 武将酒店界面上的数据
/// </summary>
public struct GeneralHotel
{
  /// <summary>
  /// As a struct, this is copied field by field on assignment, so editing a copy does not change
  /// the original.
  /// </summary>
  public long uID;
  public JL_Hero HeroData;
}
