/// <summary>
/// Three kinds, ShengJi, JinHua and XunLian, valued 0 to 2.
/// </summary>
public enum FunctionSoldierType
{
	ShengJi,
	JinHua,
	XunLian
}
