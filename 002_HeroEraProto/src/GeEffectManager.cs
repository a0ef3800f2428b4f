using UnityEngine;

namespace Race
{
    /// <summary>
    /// Scene side of the effect manager: preloads the fight's effect prefabs from Effect/ before
    /// the battle steps, reporting each one back.
    /// </summary>
    public class GeEffectManager : BeEffectManager
    {
        public GeEffectManager()
        {
        }

        public override void PreLaodEffect(string kModelPath, VoidCallback callback)
        {
            Resources.Load("Effect/" + kModelPath);
            if (callback != null)
            {
                callback();
            }
        }
    }
}
