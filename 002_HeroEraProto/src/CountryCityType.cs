/// <summary>
/// The Type column of the country battle city table.
/// </summary>
public enum CountryCityType
{
    HQ = 1,     //都城
    GXZ = 2,    //关隘
    JC = 3,     //郡城
}
