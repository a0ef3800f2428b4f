/*
 * Moves and times out battle effects as plain numbers: BeEffect keeps position, angles and motion
 * settings, and BeEffectManager steps each live effect on every Update. SetEffectType picks the
 * motion: a gravity arc toward a point, a straight move toward a point, or a plain countdown. An
 * effect ends by setting EffectStates to ES_REMOVE, either from Update or from a tick-based
 * trigger, and the manager drops it on a later pass. CreateGameObject, DestroyGameObj and the
 * virtual setters are hooks for subclasses that own a visible object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using BeCoroutineDLL;

namespace Race
{
	public class BeEffect
	{
        /// <summary>
        /// Vertical acceleration for the TT_FLLOWTARGET arc. SetFollowTargetParam pairs it with a
        /// launch speed of 25 times the flight time, so the arc returns to its start height when
        /// the time runs out.
        /// </summary>
        private const float m_fGravity = -50;

        private float m_targetX;
        private float m_targetY;
        private float m_targetZ;
        /// <summary>
        /// Total flight time set by SetFollowTargetParam; Update subtracts the remaining
        /// m_fLifeTime from it to get elapsed time.
        /// </summary>
        private float m_fToDisTime;
        private float m_fSpeedhori;
        private float m_fSpeedVert;

        private float m_fSpeedX;
        private float m_fSpeedY;
        private float m_fSpeedZ;

        private int m_iOwnerColum;

        private bool m_bNotUpdate;

        private float m_fPosX;
        private float m_fPosY;
        private float m_fPosZ;

        private BeMain pkMain;

        private float m_fAngleX;
        private float m_fAngleY;
        private float m_fAngleZ;

        ///////////////////////////////////////////////////////////
        //////////////////////////特效成员
        ///////////////////////////////////////////////////////////
        protected float m_fTargetPosX;
        protected float m_fTargetPosY;
        protected float m_fTargetPosZ;
        protected float m_fLifeTime;

        protected EffectState m_eEffectState;
        protected EffectType m_eType;

        public BeEffect(BeMain gMain)
        {
            pkMain = gMain;
        }

        public float PosX
        {
            get { return m_fPosX; }
            set { m_fPosX = value; }
        }

        public float PosY
        {
            get { return m_fPosY; }
            set { m_fPosY = value; }
        }

        public float PosZ
        {
            get { return m_fPosZ; }
            set { m_fPosZ = value; }
        }

        public virtual void SetPos(float fX, float fY, float fZ)
        {
            PosX = fX;
            PosY = fY;
            PosZ = fZ;
        }

        public virtual void Translate(float fX, float fY, float fZ)
        {
            PosX += fX;
            PosY += fY;
            PosZ += fZ;
        }

        public float AngleX
        {
            get { return m_fAngleX; }
            set { m_fAngleX = value; }
        }

        public float AngleY
        {
            get { return m_fAngleY; }
            set { m_fAngleY = value; }
        }

        public float AngleZ
        {
            get { return m_fAngleZ; }
            set { m_fAngleZ = value; }
        }

        public virtual void SetAngle(float x, float y, float z, bool FindChild)
        {
            m_fAngleX = x;
            m_fAngleY = y;
            m_fAngleZ = z;
        }

		public virtual void Update(float fDeltaTime)
		{
			// Arc flight: horizontal steps use the fixed per-second velocity, while height follows
			// launch speed plus gravity. Because of this the Y offset to the target is never
			// tracked, and the end snaps onto the target instead.
			if (m_eType == EffectType.TT_FLLOWTARGET)
			{
				if (m_bNotUpdate)
					return;

				// Ends on time-out or when within 12 units, placing the effect exactly on the
				// target.
				if (m_fLifeTime <= 0 || RaceUtility.Distance(m_fPosX, m_fPosY, m_fPosZ, m_targetX, m_targetY, m_targetZ) <= 12)
				{
					SetPos(m_targetX, m_targetY, m_targetZ);
					
					EffectStates = EffectState.ES_REMOVE;
					
					return;
				}
				
				float flyLifeTime = m_fToDisTime - m_fLifeTime;

				float fSpeedX = m_fSpeedX * fDeltaTime;
				float fSpeedZ = m_fSpeedZ * fDeltaTime;
				float flyLifeTimeAdd = flyLifeTime + fDeltaTime;
				if (m_targetX < PosX)
				{
					SetAngle(25, 0, 90, true);
				}
				// The height change over this step is the exact difference of v0*t + 0.5*g*t²
				// between elapsed times t and t+dt. For example, with a 2 s flight v0 is 50, the
				// peak is 25 units at t = 1, and the height is back to the start at t = 2.
				float fSpeedVert = 0.5f * m_fGravity * (flyLifeTimeAdd * flyLifeTimeAdd - flyLifeTime * flyLifeTime) + m_fSpeedVert * (fDeltaTime);
				m_fLifeTime -= fDeltaTime;

				m_fPosX += fSpeedX;
				m_fPosY += fSpeedVert;
				m_fPosZ += fSpeedZ;

				SetPos(m_fPosX, m_fPosY, m_fPosZ);
				
				float mappingX = 0;
				if (fSpeedX < 0)
				{

					mappingX = 180;
				}
				
				float mainX = 1;
				float mainZ = 0;
				float subX = fSpeedX;
				float subZ = fSpeedZ;
				// Heading is the angle from +X to the horizontal step, flipped in sign when moving
				// toward +Z. Pitch is measured from the same axis to the (X, vertical) step and
				// flipped when falling.
				float zRotate = RaceUtility.Angle(mainX, mainZ, subX, subZ);
				if (fSpeedZ > 0)
				{
					zRotate = -zRotate;
				}
				subX = fSpeedX;
				float subY = fSpeedVert;
				float yRotate = RaceUtility.Angle(mainX, mainZ, subX, subY);

				if (fSpeedVert < 0)
				{
					yRotate = -yRotate;
				}
				SetAngle(mappingX, zRotate, yRotate, false);
			} else if (m_eType == EffectType.TT_MOVE_TARGET)
            {
				float posX = 0;
				float posY = 0;
				float posZ = 0;
				// Moves at most m_fSpeedhori * fDeltaTime toward the target per update.
				RaceUtility.MoveTowards(m_fPosX, m_fPosY, m_fPosZ, m_targetX, m_targetY, m_targetZ, fDeltaTime * m_fSpeedhori, ref posX, ref posY, ref posZ);

				SetPos(posX, posY, posZ);

				// Arrival only checks X within 3 and Z within 0.5; height is ignored.
				if (System.Math.Abs(PosX - m_targetX) < 3 && System.Math.Abs(PosZ - m_targetZ) < 0.5f)
                {
					EffectStates = EffectState.ES_REMOVE;
					
					return;
				}
				if (m_fPosX < m_targetX)
                {
					SetAngle(0, -90, -25, false);
				}
				else
                {
					SetAngle(0, 90, 25, false);
				}
			} else if (m_eType == EffectType.ET_TIME_DELE)
            {
				m_fLifeTime -= fDeltaTime;
                if (m_fLifeTime <= 0)
                {
					EffectStates = EffectState.ES_REMOVE;
				}
			}
		}
		
		public virtual void CreateGameObject(string kModelPath, bool bResouceDir, bool bUiEffect)
		{
		}

		public float LifeTime
		{
			get { return m_fLifeTime; }
			set { m_fLifeTime = value; }
		}
		
		public EffectState EffectStates
		{
			get { return m_eEffectState; }
			set { m_eEffectState = value; }
		}

        public virtual void SetEffectType(EffectType eType)
        {
            m_eType = eType;
        }

        public virtual void DestroyGameObj()
        {
        }
        /// <summary>
        /// Stores a velocity of length fSpeed aimed from the current position, and a flight time of
        /// distance / fSpeed. For example, from (0,0,0) to (30,0,40) at speed 25 the distance is
        /// 50, the velocity (15,0,20), the flight 2 s and the launch speed 50. Set the start
        /// position before calling this.
        /// </summary>
        public void SetFollowTargetParam(float fTargetX, float fTargetY, float fTargetZ, float fSpeed)
        {
            m_targetX = fTargetX;
            m_targetY = fTargetY;
            m_targetZ = fTargetZ;

            float distance = RaceUtility.Distance(m_fPosX, m_fPosY, m_fPosZ, fTargetX, fTargetY, fTargetZ);

            m_fSpeedX = fTargetX - m_fPosX;
            m_fSpeedY = fTargetY - m_fPosY;
            m_fSpeedZ = fTargetZ - m_fPosZ;
            RaceUtility.Normalize(ref m_fSpeedX, ref m_fSpeedY, ref m_fSpeedZ);

            m_fSpeedX *= fSpeed;
            m_fSpeedY *= fSpeed;
            m_fSpeedZ *= fSpeed;

            m_fLifeTime = System.Math.Abs(distance / fSpeed);
            m_fToDisTime = m_fLifeTime;
            m_fSpeedVert = 25 * m_fLifeTime;
        }

		public void SetMoveTargetPos(float fTargetX, float fTargetY, float fTargetZ, int iCloum, float speed)
        {
			m_targetX = fTargetX;
			m_targetY = fTargetY;
			m_targetZ = fTargetZ;
			m_iOwnerColum = iCloum;

			m_fSpeedhori = speed;
		}
        
        /// <summary>
        /// Queues FixTimeRemove through BeMain.RegisterTrigger; it waits on BeWaitForTime(iTime)
        /// and then sets ES_REMOVE, whatever the motion is doing.
        /// </summary>
        public void RegisterFixTimeRemove(int iTime)
        {
            pkMain.RegisterTrigger(FixTimeRemove(iTime));
        }

        private IEnumerator FixTimeRemove(int iTime)
        {
            yield return new BeWaitForTime(iTime);

            m_eEffectState = EffectState.ES_REMOVE;
        }
    } 

    public class BeEffectManager
	{
        protected List<BeEffect> m_akEffectList = new List<BeEffect>();
		
		public BeEffectManager()
		{}

        /// <summary>
        /// Effects that are already flagged are removed before stepping, so one flagged during its
        /// own Update is dropped on the next call. The i-- keeps the shifted next element from
        /// being skipped.
        /// </summary>
        public virtual void Update(float fTime)
		{
            for (int i = 0; i < m_akEffectList.Count; i++)
			{
                BeEffect pkEffect = m_akEffectList[i];
				if (pkEffect.EffectStates == EffectState.ES_REMOVE)
				{
					m_akEffectList.RemoveAt(i);
					i--;
				}
				else
				{
					pkEffect.Update(fTime);
				}
			}
		}
        
        /// <summary>
        /// Builds a base BeEffect, lets CreateGameObject load its visual, and registers the effect
        /// for Update; subclasses can override this to build their own type.
        /// </summary>
        public virtual BeEffect CreateGeEffect(BeMain gMain, string kModelPath, bool bResouceDir, bool bUiEffect = false)
		{
            BeEffect pkEffect = new BeEffect(gMain);
            if (pkEffect == null)
                return null;

            pkEffect.CreateGameObject(kModelPath, bResouceDir, bUiEffect);
            
			m_akEffectList.Add(pkEffect);
            
            return pkEffect;
        }
        
		/// <summary>
		/// Calls DestroyGameObj on every effect, flagged or not, before emptying the list.
		/// </summary>
		public void ClearData()
		{
            for (int i = 0; i < m_akEffectList.Count; i++)
			{
                BeEffect pkEffect = m_akEffectList[i];
				pkEffect.DestroyGameObj();
			}
            m_akEffectList.Clear();
        }

        public virtual void PreLaodEffect(string kModelPath, VoidCallback callback)
        { }
    }
}
