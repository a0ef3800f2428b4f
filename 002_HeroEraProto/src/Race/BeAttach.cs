
/*
 * Holds the settings of one attachment on a unit: lifetime mode, remaining time, rotation angles,
 * and flags for detach and delete. Update counts the time down for timed attachments and raises
 * the detach flag, while the load, detach and destroy hooks do nothing in this class and are left
 * for subclasses to override.
 */
namespace Race
{
    public class BeAttach
    {
        float m_fAttachTime;
        AttachType m_eType;
        bool m_bDetach;
        float m_fAngleX;
        float m_fAngleY;
        float m_fAngleZ;
        bool m_bDelete;
        
        public float AttachTime
        {
            get
            {
                return m_fAttachTime;
            }
            set
            {
                m_fAttachTime = value;
            }
        }

        public AttachType Attach_Type
        {
            get
            {
                return m_eType;
            }
            set
            {
                m_eType = value;
            }
        }        
        
        public bool bDetach
        {
            get
            {
                return m_bDetach;
            }
            set
            {
                m_bDetach = value;
            }
        }
        
        public float AngleX
        {
            get
            {
                return m_fAngleX;
            }
            set
            {
                m_fAngleX = value;
            }
        }
        
        public float AngleY
        {
            get
            {
                return m_fAngleY;
            }
            set
            {
                m_fAngleY = value;
            }
        }
        
        public float AngleZ
        {
            get
            {
                return m_fAngleZ;
            }
            set
            {
                m_fAngleZ = value;
            }
        }   
     
        public bool Delete
        {
            get
            {
                return m_bDelete;
            }
            set
            {
                m_bDelete = value;
            }
        }
        /// <summary>
        /// Stores the three angles as given, with no conversion or clamping.
        /// </summary>
        public virtual void SetAngle(float x, float y, float z)
        {
            m_fAngleX = x;
            m_fAngleY = y;
            m_fAngleZ = z;
        }

        /// <summary>
        /// Only AT_TIME attachments count down, and the test is strictly below zero: with
        /// AttachTime 0.5 and steps of 0.25 the values go 0.25, 0, -0.25, so bDetach is set on the
        /// third call. The flag is never cleared here, and the time keeps dropping on later calls.
        /// </summary>
        public virtual void Update(float fDeltaTime)
        {
            if (m_eType == AttachType.AT_TIME)
            {
                m_fAttachTime -= fDeltaTime;
                if (m_fAttachTime < 0.0f)
                {
                    m_bDetach = true;
                }
            }
        }

        public virtual void LoadAttachModel(string kEffectPath)
        {
        }

        //分解
        public virtual void DetachFromParent()
        {
        }

        //销毁
        public virtual void DestroyGameObject()
        {
        }
    }
}
