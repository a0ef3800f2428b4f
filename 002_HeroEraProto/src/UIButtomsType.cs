/// <summary>
/// Two button sets: Main is 0, and Battle follows as 1.
/// </summary>
public enum UIButtomsType
{
	Main = 0,
    Battle,
}
