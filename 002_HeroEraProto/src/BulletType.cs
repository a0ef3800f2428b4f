/// <summary>
/// Missiles of the siege battle: bow arrows, crossbow bolts and fireballs.
/// </summary>
public enum BulletType
{
    Bullet_Bow,
    Bullet_Crossbow,
    Bullet_Bolide
}
