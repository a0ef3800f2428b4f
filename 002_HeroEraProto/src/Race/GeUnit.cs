/*
 * Scene-side counterpart of BeUnit: it builds and tears down the visible model and mirrors
 * position, scale and rotation changes onto it. LoadModel spawns the model from a pool
 * asynchronously. Its callback wraps the model in a new root GameObject, sets pose and scale, and
 * hooks up a health bar and name label from FightTextPanel that follow the model's Target child.
 * DestroyGameObj returns the model to the pool, hides the labels and sets m_bDelete, so a load
 * still pending is discarded when it completes. Update animates the bar, and ShowDamage and
 * ShowAddHp place floating numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BeCoroutineDLL;

using DataManage;

namespace Race
{
	/// <summary>
	/// Most members do nothing until LoadModel's callback has set m_pkGameObj and m_kTransform.
	/// SetPos, SetScale, SetAngle and the attach methods check for them first.
	/// </summary>
	public class GeUnit : BeUnit
	{   
	    private UnityEngine.GameObject m_pkGameObj = null; // 游戏对象
	    private UnityEngine.Transform m_kTransform = null; // 游戏对象的
	    
	    private UnityEngine.GameObject m_kName = null;     //名称
        private UnityEngine.GameObject m_kHp = null;     //血量
	    private JL_PlayerAnimation m_kPlayerAnimation; //动作控制
	    
	    private bool m_bNeedMove = false;                       // 是否移动        
	    private UnityEngine.Vector3 m_kMoveTargetPos;           // 
	    
	    /// <summary>
	    /// m_bShowName is read only inside LoadModel's callback. SetShowName therefore changes
	    /// nothing on a label that is already shown; it affects the next load.
	    /// </summary>
	    protected bool m_bShowName = false;
	    protected bool m_bShowHp = false;
        
        /// <summary>
        /// The pooled model, a child of m_pkGameObj; DestroyGameObj returns it to the pool.
        /// </summary>
        private UnityEngine.Transform m_kModel;

        /// <summary>
        /// Set by every DestroyGameObj call and cleared at the start of LoadModel. The load
        /// callback checks it to throw away a model whose unit was destroyed while loading.
        /// </summary>
        private bool m_bDelete = false;
        /// <summary>
        /// Target health fraction from ShowHpPercent, which Update moves the outer bar toward.
        /// </summary>
        private float NowHpValue;
        /// <summary>
        /// Seconds left for the bar to stay visible and keep moving; ShowHpPercent sets it to 0.5
        /// and Update counts it down.
        /// </summary>
        private float index;

        public GeUnit(BeMain pkMain):base(pkMain)
	    {}
        
        public UnityEngine.Transform transform
        {
            get { return m_kTransform; }
        }
        
        public  bool ShowName
        {
        	get {return m_bShowName;}
        }
	    
	    public override void LoadModel(VoidCallback callback)
	    {
	        // Any previous model is released first. Then m_bDelete is cleared, so only a destroy
	        // that comes after this call cancels the new load.
	        this.DestroyGameObj();
            m_bDelete = false;
	        // A negative ModelID means no model: nothing is spawned and callback is never called.
	        if (ModelID < 0)
	        {
	            return;
	        }
	        
	        GamePoolType type = GamePoolType.FightUnit;
	        GeMain mmain = (GeMain)m_pkMain;
	        Model.Spawn(ModelID, null, type, delegate(Model model)
            {
                // A null model skips everything, including callback.
                if (model)
                {
			        m_pkGameObj = new UnityEngine.GameObject();
			        m_pkGameObj.name = model.gameObject.name;
			        
			         //将项目资源中的模型名字清空为 运行场景中的模型对象
			        m_kModel = model.gameObject.transform;
			        model.gameObject.transform.SetParent(m_pkGameObj.transform, false);//不去套 运行缩放3.0f后的值 
			        // Enemies are mirrored by flipping the model's own local x scale. The root's
			        // scale set below therefore stays positive.
			        if ( Camp==BeTeamCamp.TeamCamp_Enemy ) //敌方反转去面对自己
			        {
			            model.gameObject.transform.localScale = new UnityEngine.Vector3(-1,1,1);
			        }

                    model.gameObject.AddComponent<JL_PlayerAnimation>(); 
                    //动作改变
                    m_kPlayerAnimation = model.gameObject.transform.GetComponent<JL_PlayerAnimation>();

                    //新增动作===>默认动作改变
                    if (m_kPlayerAnimation != null)
                        m_kPlayerAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Stand);

			        m_kTransform = m_pkGameObj.GetComponent<UnityEngine.Transform>();
			        m_kTransform.position = new UnityEngine.Vector3(PosX, PosY, PosZ);
			        
			        // The root is scaled 2.0, or 2.2 when IsWuJiang; both values are positive, so
			        // the Abs calls leave them unchanged.
			        float fmodelVal = 2.0f;
			        
			        if(IsWuJiang)
			        {
			        	fmodelVal = 2.2f;
			        }
			        
			        m_kTransform.localScale = new UnityEngine.Vector3( fmodelVal, UnityEngine.Mathf.Abs(fmodelVal), UnityEngine.Mathf.Abs(fmodelVal));//手动将士兵/武将放大2倍
			        m_kTransform.localRotation = UnityEngine.Quaternion.Euler(AngleX, AngleY, AngleZ);

			        // 加载跟随它的血量和名称
			        UIWin pkWin = UIManager.GetUI(WinID.FightTextPanel);
			        if (pkWin != null)
			        {
                        m_kHp = ((FightTextPanel)pkWin).GetUnitFollowHp();
                        // x starts at 0 and negating keeps it 0, so the bar sits at (0, -35) for
                        // both camps.
                        float x = 0;
                        if(Camp == BeTeamCamp.TeamCamp_My)
                        {
                        	x = -x;
                        }
                        
                        m_kHp.transform.localPosition = new UnityEngine.Vector3(x, -35f, 0);
                        m_kHpSlider = m_kHp.transform.Find("HP").GetComponent<UISlider>();
                        // The float casts avoid integer division: Hp 300 and MaxHp 1200 give 0.25,
                        // where int division would give 0.
                        m_kHpSlider.value = (float)Hp / (float)MaxHp;
                        m_kHpSlider.transform.localPosition = new UnityEngine.Vector3(x, -35f, 0);
                        
                        // Inner bar that Update sets straight to NowHpValue each frame, while the
                        // outer slider catches up gradually.
                        childSlider = m_kHp.transform.Find("HP/Image").GetComponent<UISlider>();
                        
                        UIFollowTarget follow = m_kHp.GetComponent<UIFollowTarget>();
                        follow.target = model.gameObject.transform.Find("Target");
                        follow.gameCamera = mmain.MainCamera;
			            // Uses UICamera.currentCamera when one is set, otherwise the Camera on
			            // UIRoot/2DCamera.
			            follow.uiCamera = (UICamera.currentCamera == null) ? UnityEngine.GameObject.Find("UIRoot/2DCamera").GetComponent<UnityEngine.Camera>()
			                             : UICamera.currentCamera;
                        m_kHp.SetActive(true);
                        
			            m_kName = ((FightTextPanel)pkWin).GetUnitFollowName();
			            float k = 0;
                        if(Camp == BeTeamCamp.TeamCamp_My)
                        {
                        	k = -k;
                        }
                        mmain.SetUnitTransformParent(m_kTransform);
			            m_kName.transform.localPosition = new UnityEngine.Vector3(k, -20f, 0);
			            
			            UILabel k_name = m_kName.transform.Find("Label").GetComponent<UILabel>();
			            k_name.transform.localPosition = new UnityEngine.Vector3(k, -20f, 0);
			            k_name.text = Utils.ChangeColorByQuality(this.Quality,this.Name) ;
			            
				        UIFollowTarget script = m_kName.GetComponent<UIFollowTarget>();
				        script.target = model.gameObject.transform.Find("Target");
				        script.gameCamera = mmain.MainCamera;
			            script.uiCamera = (UICamera.currentCamera == null) ? UnityEngine.GameObject.Find("UIRoot/2DCamera").GetComponent<UnityEngine.Camera>()
			                             : UICamera.currentCamera;

                        // The name label shows only when m_bShowName is set and the matching
                        // setting is below 1: ButtonID_3 for IsWuJiang units, ButtonID_5 for
                        // others. For example, ButtonID_5 = 1 hides every other unit's name.
                        if(this.IsWuJiang)
                        {
                        	if( m_bShowName && (MonoSingleton<JL_GameSetDataManage>.Instance().ButtonID_3 < 1))
                        	{
                           		m_kName.SetActive(true); 
                        	}else
                        	{
                        		m_kName.SetActive(false); 
                        	}
                        }else
                        {
                        	if( m_bShowName && (MonoSingleton<JL_GameSetDataManage>.Instance().ButtonID_5 < 1))
                        	{
                           		m_kName.SetActive(true);    
                        	}else
                        	{
                        		m_kName.SetActive(false);    
                        	}
                        }
			        }

                    // DestroyGameObj may have run while the spawn was pending. Its m_bDelete flag
                    // makes the freshly built model be released here, and callback still runs
                    // afterward.
                    if (m_bDelete)
                    {
                        this.DestroyGameObj();
                    }
                    
                    if (callback != null)
			        {
			            callback();
			        }
			    }
            });
	         
	    }
	    
	    public override void DestroyGameObj()
	    {
            // Set before the null check, so a destroy during a pending load is remembered by the
            // load callback.
            m_bDelete = true;
	        if (this.m_pkGameObj == null)
	        {
	            return;
	        }

	        GamePoolType type = GamePoolType.FightUnit;
	        
	        // The model goes back to the pool and the root wrapper is destroyed, but the labels
	        // are only hidden.
	        if (null != m_kModel)
	        {//新增回收新模型
	            Model.DesSpawn(ModelID, m_kModel, type);//使用缓存池销毁
	        }
	        
	        this.DestroyUI(); //Ui名字面板删除
	        
	        m_kModel = null;		    
			UnityEngine.Object.Destroy( this.m_pkGameObj );
			this.m_kTransform = null;
	        this.m_kPlayerAnimation = null;
	    }
	    
	    /// <summary>
	    /// Only deactivates the label objects; the fields keep pointing at them.
	    /// </summary>
	    public override void DestroyUI()
        {
            if (this.m_kName != null)
            {
                this.m_kName.gameObject.SetActive(false);
            }
            if (this.m_kHp !=null)
            {
                this.m_kHp.gameObject.SetActive(false);
            }
        }
	    
	    public override void SetPos( float fX ,float fY , float fZ )
	    {
	        base.SetPos( fX, fY, fZ );
	        // Unity's bool test is false for destroyed objects as well as null. Before loading or
	        // after destroying, only the base state changes.
	        if( m_pkGameObj && m_kTransform)
	        {
	            m_kTransform.position = new UnityEngine.Vector3(PosX, PosY, PosZ);
	        }
	    }
	    
	    public override void SetScale( float fscale )
	    {
	        base.SetScale( fscale );
	        if( m_pkGameObj && m_kTransform)
	        {
	            // Applies the base's ModelScale uniformly, replacing the 2.0 or 2.2 set at load.
	            m_kTransform.localScale = new UnityEngine.Vector3( ModelScale, ModelScale, ModelScale );
	        }
	    }
	    
	    public override void SetAngle( float x,float y,float z )
        {
	        base.SetAngle( x,y,z );
	        if( m_pkGameObj && m_kTransform)
	        {
	            // Sets world rotation, while LoadModel set localRotation; the two differ when the
	            // root has a parent.
	            m_kTransform.rotation = UnityEngine.Quaternion.Euler(x, y, z);
	        }
	    }
	    	    
	    public override void Update( float fDeltaTime )
	    {
	        base.Update(fDeltaTime);
	        // No slider means LoadModel found no FightTextPanel or has not finished, so nothing is
	        // animated.
	        if(m_kHpSlider == null)
	        {
	        	return;
	        }
	        childSlider.value = NowHpValue;
            // While the timer runs, the bar is opaque and moves 0.03 per frame toward NowHpValue,
            // so the speed depends on frame rate. At 60 frames per second, the 0.5 s window allows
            // 30 steps, 0.9 in all. Going up, it stops once the gap is 0.03 or less. Afterwards
            // alpha drops 0.3 per frame. The timer uses Time.deltaTime, not fDeltaTime.
            if(index > 0)
            {
                index -= UnityEngine.Time.deltaTime;
                this.m_kHpSlider.alpha = 1;
	            if(m_kHpSlider.value > NowHpValue)
	            	{	
		            	m_kHpSlider.value -= 0.03f;
		            }else if(NowHpValue - m_kHpSlider.value > 0.03f)
	            { 
	            	m_kHpSlider.value += 0.03f;
	            }
            }else
            {
            	this.m_kHpSlider.alpha -= 0.3f;
            }
	    }
	    
	    /// <summary>
	    /// 动作改变
	    /// </summary>
	    /// <param name="NowAnimation">Now animation.</param>
	    /// <param name="AnimationSpeed">Animation speed.</param>
        public override void SetAnimationChange(PlayerAnimatorChange NowAnimation, float AnimationSpeed = 1.0f)
        {
            // Does nothing until LoadModel has added the animation component.
            if (m_kPlayerAnimation!=null)
                m_kPlayerAnimation.SetAnimationChange(NowAnimation, AnimationSpeed);
        }
        
        public override BeAttach AddAttach( string kAttachPath,
            AttachType attachType, float fTime = 0,
            float localXAngle = 0.0f, float localYAngle = 0.0f, float localZAngle = 0.0f )
        {
        	GeAttach pkAttach = new GeAttach();
            pkAttach.AttachTime = fTime;
            pkAttach.Attach_Type = attachType;
            pkAttach.SetAngle(localXAngle, localYAngle, localZAngle);

            // 喝加载挂在该对象上的特效
            if( this.m_kTransform != null )
            {
            	pkAttach.LoadAttachModel( kAttachPath );
	            m_akAttachList.Add( pkAttach );
	            pkAttach.AttachToParent( this.m_kTransform );
            }
            
            return pkAttach;
            
        }// Function End
        
        public override BeAttach AddQiRunAttachEffect( string kAttachPath,
            AttachType attachType, float fTime )
        {
        	//原来跑得特效
        	DestroyQiRunAttachEffect( );
        	
        	// One run effect per unit: the previous one is destroyed above before this replaces
        	// it.
        	m_kQiBingRunEffect = new GeAttach();
        	m_kQiBingRunEffect.AttachTime = fTime;
        	m_kQiBingRunEffect.Attach_Type = attachType;
            // 挂在该对象上的特效
            if( this.m_kTransform != null )
            {
            	m_kQiBingRunEffect.LoadAttachModel( kAttachPath );
            	((GeAttach)m_kQiBingRunEffect).AttachToParent(  this.m_kTransform );
            }
            else
            {
            	// With no transform, the new effect is destroyed and null is returned.
            	m_kQiBingRunEffect.DestroyGameObject();
            	m_kQiBingRunEffect = null;
            }
            
            return m_kQiBingRunEffect;        	
        }

        public override void SetShowName(bool bVal)
        {
            m_bShowName = bVal;
        }
	    
	    public override void ShowHpPercent( float _Hp )
	    {
            // A negative value hides the name and returns only when the label exists. Otherwise it
            // falls through and is stored like any other value.
            if (_Hp < 0)
            {
                if (m_kName != null)
                {
                    m_kName.SetActive(false);
                    return;
                }
            }
            
	        if( m_kHpSlider == null )
	        {
	        	return;
	        }
            NowHpValue = _Hp;
            // Restarts the 0.5-second window in which Update shows and moves the bar.
            index = 0.5f;
	    }
	    
	    private float HpPercent;
	    private UISlider m_kHpSlider;
	    private UISlider childSlider;
	    /// <summary>
	    /// The tint runs on every hit, even when IsShowDamageHp turns the numbers off.
	    /// </summary>
	    public override void ShowDamage(float fDamage, bool bEWai)
	    {
            OnDamageEffect();
	        GeMain mmain = (GeMain)m_pkMain;
	        if (mmain.IsShowDamageHp == false)
	        {
	            return;
	        }
	        
	        HUDText destObj = null;
	        // Only the two camps get a number; any other Camp leaves destObj null and nothing is
	        // shown.
	        if (this.Camp == BeTeamCamp.TeamCamp_My)
	        {
	            destObj = mmain.HUDTextManager.GetMyHUDText();
	        }
	        else if (this.Camp == BeTeamCamp.TeamCamp_Enemy)
	        {
	            destObj = mmain.HUDTextManager.GetEnemyHUDText();
	        }
	        
	        if (destObj != null && m_kTransform!=null)
	        {
	            UnityEngine.Camera camera = UnityEngine.Camera.main;
	            if (camera == null)
	                return;
	            // The world point goes to a viewport point through Camera.main, then back to world
	            // space through the UI camera, so the text sits over the unit on screen. Local x
	            // and y are then floored and z is set to 0.
	            UnityEngine.Vector3 pos = camera.WorldToViewportPoint(m_kTransform.position);
                if (UICamera.currentCamera == null)
                    return;
	            destObj.transform.position = UICamera.currentCamera.ViewportToWorldPoint(pos);
	            pos = destObj.transform.localPosition;
	            pos.x = UnityEngine.Mathf.FloorToInt(pos.x);
	            pos.y = UnityEngine.Mathf.FloorToInt(pos.y);
	            pos.z = 0f;
	            destObj.transform.localPosition = pos;

	            UnityEngine.Color color = UnityEngine.Color.red;
	            // Yellow marks bEWai, red otherwise. The value is negated, so 120 damage shows as
	            // -120.
	            if(bEWai)
	            {
	            	color = UnityEngine.Color.yellow;
	            }

                // Random tilt between -0.1 and 0.3 passed to HUDText.Add.
                float xAngle = UnityEngine.Random.Range(-0.1f, 0.3f);
	            destObj.Add( -fDamage, color , 0f ,xAngle);
	            CSystemEventManager.Trigger<bool>(ESystemEventType.ChangFollowHp,true);
	        }
	    }

        //添加血量增加的伤害显示
        public override void ShowAddHp(float AddHp)
        {
            // Places the number like ShowDamage does, but through GeMain's MainCamera and the
            // fight scene's UI camera, and shows the value positive in green.
            GeMain mmain = (GeMain)m_pkMain;
            if (mmain.IsShowDamageHp == false)
            {
                return;
            }

            HUDText destObj = null;
            destObj = mmain.HUDTextManager.GetAddHUDText();

            if (destObj != null && m_kTransform != null)
            {
                UnityEngine.Camera camera = mmain.MainCamera;
                UnityEngine.Vector3 pos = camera.WorldToViewportPoint(m_kTransform.position);
                destObj.transform.position = JL_FightScene.instance.GetUICamera().ViewportToWorldPoint(pos);
                pos = destObj.transform.localPosition;
                pos.x = UnityEngine.Mathf.FloorToInt(pos.x);
                pos.y = UnityEngine.Mathf.FloorToInt(pos.y);
                pos.z = 0f;
                destObj.transform.localPosition = pos;

                UnityEngine.Color color = UnityEngine.Color.green;

                float xAngle = UnityEngine.Random.Range(-0.1f, 0.3f);
                destObj.Add(AddHp, color, 0f, xAngle);
                CSystemEventManager.Trigger<bool>(ESystemEventType.ChangFollowHp, true);
            }
        }

        public void OnDamageEffect()
        {
            // Each call registers a fresh tint coroutine with the main object.
            m_pkMain.RegisterTrigger(StartUnitDamage());
        }

        private IEnumerator StartUnitDamage()
        {
            // Tints the first child renderer's material for 3 BeWaitForTime units and then sets it
            // back to white. A unit with no model is skipped; one with no renderer throws here.
            if (this.m_pkGameObj == null)
            {
                yield break;
            }
            // Reading Renderer.material gives this renderer its own material instance, so only
            // this unit is tinted.
            UnityEngine.Material pmMat = this.m_pkGameObj.GetComponentInChildren<UnityEngine.Renderer>().material;
            pmMat.color = new UnityEngine.Color(1.0f,0.5f,0.5f, 1.0f);
            yield return new BeWaitForTime((int)3);
            pmMat.color = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
	} // Class End
} // Namespace End
