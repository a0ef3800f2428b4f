using UnityEngine;

/// <summary>
/// A shot of the shooting activity: leaves the cannon the way the cannon points.
/// </summary>
public class ShootA : BaseShootData
{
    public ShootA(int ID, float Speed)
        : base(ID, Speed)
    {
    }

    protected override string ModelName()
    {
        return "Shoot";
    }

    protected override Vector3 Direction()
    {
        return InitParent.up;
    }
}
