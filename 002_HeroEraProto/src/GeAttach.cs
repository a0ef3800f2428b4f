/*
 * Owns at most one instantiated effect object for an attachment. Loading replaces any earlier
 * object, and the angle, parent and destroy calls act on whichever object is current. Each method
 * checks for a null object first, so calls made before a load, or after a failed one, do nothing.
 */
using UnityEngine;

namespace Race
{
    /// <summary>
    /// Scene side of an attachment: the effect object loaded from Effect/ and hung on its unit.
    /// </summary>
    public class GeAttach : BeAttach
    {
        private GameObject m_pkGameObj;

        public GeAttach()
        {
        }

        public override void LoadAttachModel(string kEffectPath)
        {
            // Destroying first means a reload never leaves the old effect in the scene. If the new
            // prefab is missing, the attachment ends up with no object.
            DestroyGameObject();
            GameObject prefab = Resources.Load("Effect/" + kEffectPath) as GameObject;
            if (prefab != null)
            {
                m_pkGameObj = Object.Instantiate(prefab) as GameObject;
                m_pkGameObj.transform.localRotation = Quaternion.Euler(AngleX, AngleY, AngleZ);
            }
        }

        public void AttachToParent(Transform parent)
        {
            if (m_pkGameObj != null && parent != null)
            {
                // Passing false keeps the local rotation set at load, so the effect turns with its
                // parent.
                m_pkGameObj.transform.SetParent(parent, false);
            }
        }

        public override void SetAngle(float x, float y, float z)
        {
            base.SetAngle(x, y, z);
            if (m_pkGameObj != null)
            {
                m_pkGameObj.transform.localRotation = Quaternion.Euler(x, y, z);
            }
        }

        public override void DetachFromParent()
        {
            if (m_pkGameObj != null)
            {
                // Passing true keeps the effect's world position and rotation as it leaves its
                // parent.
                m_pkGameObj.transform.SetParent(null, true);
            }
        }

        public override void DestroyGameObject()
        {
            if (m_pkGameObj != null)
            {
                Object.Destroy(m_pkGameObj);
                // Object.Destroy takes effect at the end of the frame. Clearing the field now
                // makes later calls skip the object at once.
                m_pkGameObj = null;
            }
        }
    }
}
