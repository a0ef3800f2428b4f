/// <summary>
/// Three language choices valued 0 to 2, with Simplified Chinese first.
/// </summary>
public enum LanguageType
{
	简体中文,
	繁体中文,
	英文,
}
