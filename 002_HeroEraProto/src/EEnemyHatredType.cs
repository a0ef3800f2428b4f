/// <summary>
/// Hatred level of an enemy.
/// </summary>
public enum EEnemyHatredType
{
	EN_ENEMY_HATRED_FIRST = 1,
}
