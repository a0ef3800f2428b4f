/// <summary>
/// Payment ways valued 0 to 2, declared here as IosPayWay.
/// </summary>
public enum IosPayWay
{
	Ios_Normal,
	Ios_Platform,
   Pay_MyCard
}
