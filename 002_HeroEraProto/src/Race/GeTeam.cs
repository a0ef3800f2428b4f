/*
 * Places effects and reports positions at the centre of a team's units in the scene. Both
 * overrides scan the inherited 4 by 6 UnitList, cast each occupied slot to GeUnit, and track the
 * smallest and largest world x and z. The centre is the midpoint of that box, at height InitPosY.
 * PlayEffectInCenterPos spawns a timed effect there, while GetTeamFirstCenterPos writes the point
 * into its ref arguments.
 */
using Race;

namespace Race
{
    /// <summary>
    /// Scene-side team whose grid must hold GeUnit objects; the casts below throw for any other
    /// BeUnit.
    /// </summary>
    public class GeTeam : BeTeam
    {
        public GeTeam( BeMain gMain ):base(gMain)
        {
        	
        }
        
        /// <summary>
        /// Returns null as soon as one occupied slot has no transform, such as a GeUnit whose load
        /// callback has not run yet, so callers must check the result.
        /// </summary>
        public override BeEffect PlayEffectInCenterPos(string effectID,bool bRotBy180)
        {
            float minPosx = float.MaxValue;
            float minPosz = float.MaxValue;
            float maxPosx = float.MinValue;
            float maxPosz = float.MinValue;
            
            for( int idx = 0 ; idx < 4 ; ++idx )
            for( int jdx = 0 ; jdx < 6 ; ++jdx )
            {
                if( UnitList[idx,jdx] != null )
                {
                    GeUnit kUnit = (GeUnit)UnitList[idx,jdx];
                    UnityEngine.Transform t = kUnit.transform;
                    if ( t == null ) return null;

                    float unitPosX = t.position.x;
                    float unitPosZ = t.position.z;
                    
                	//得到最低点和最高点
                	if ( unitPosX < minPosx )
                	{
                		minPosx = unitPosX;
                	}
                	if ( unitPosX > maxPosx )
                	{
                		maxPosx = unitPosX;
                	}
                	if ( unitPosZ < minPosz )
                	{
                		minPosz = unitPosZ;
                	}
                	if ( unitPosZ > maxPosz )
                	{
                		maxPosz = unitPosZ;
                	}
                }
            }
            
            // With no occupied slot, min stays float.MaxValue and max stays float.MinValue. These
            // sum to 0, so the effect lands at x = 0, z = 0.
            float fPosX = ( maxPosx + minPosx ) * 0.5f;
            // Z uses half the sum. For z from 10 to 20 this gives the midpoint 15.
            float fPosZ = ( maxPosz + minPosz ) * 0.5f;
            
            BeEffect pkEffect = m_pkMain.GetEffectManager().CreateGeEffect(m_pkMain, 
                effectID, false,false);//创建特效
            pkEffect.SetEffectType( EffectType.ET_TIME_DELE );
            pkEffect.LifeTime = 5f;
            pkEffect.SetPos( fPosX , InitPosY , fPosZ );
            if(bRotBy180)
            {
            	// Turns the effect 180 degrees about the y axis.
            	pkEffect.SetAngle(0, 180, 0, false);
            }
            return pkEffect;
            
        }
        
        /// <summary>
        /// Same bounding-box midpoint, but slots without a transform are skipped instead of
        /// aborting, so only loaded units count. With none, fx and fz come out 0.
        /// </summary>
        public override void GetTeamFirstCenterPos(ref float fx,ref float fy,ref float fz)
        {
            float minPosx = float.MaxValue;
            float minPosz = float.MaxValue;
            float maxPosx = float.MinValue;
            float maxPosz = float.MinValue;
            
            for( int idx = 0 ; idx < 4 ; ++idx )
            for( int jdx = 0 ; jdx < 6 ; ++jdx )
            {
                if( UnitList[idx,jdx] != null )
                {
                    GeUnit kUnit = (GeUnit)UnitList[idx,jdx];
                    UnityEngine.Transform t = kUnit.transform;
                    if ( t == null ) continue;
                    
                    float unitPosX = t.position.x;
                    float unitPosZ = t.position.z;
                    
                	//得到最低点和最高点
                	if ( unitPosX < minPosx )
                	{
                		minPosx = unitPosX;
                	}
                	if ( unitPosX > maxPosx )
                	{
                		maxPosx = unitPosX;
                	}
                	if ( unitPosZ < minPosz )
                	{
                		minPosz = unitPosZ;
                	}
                	if ( unitPosZ > maxPosz )
                	{
                		maxPosz = unitPosZ;
                	}
                }
            }
            
            fx = ( maxPosx + minPosx ) * 0.5f;
            fy = InitPosY;
            fz = ( maxPosz + minPosz ) * 0.5f;
        }
        
    }
}
