/*
 * Pairs a bullet Transform with its BulletType; ClearData destroys the bullet's GameObject if one
 * is held.
 */
using UnityEngine;

public class Siege_Bullet
{
    public Transform Bullet;
    public BulletType NowBulletType;

    public Siege_Bullet()
    {

    }
    public Siege_Bullet(BulletType _Type, Transform _T) 
    {
        NowBulletType = _Type;
        Bullet = _T;
    }

    public void ClearData()
    {
        if (Bullet != null)
        {
            GameObject.Destroy(Bullet.gameObject);
        }
    }
}
