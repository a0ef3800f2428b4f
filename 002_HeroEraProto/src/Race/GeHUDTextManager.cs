/*
 * Pools floating HUD text objects in three categories (My, Enemy, Add), each backed by an active
 * list and an idle list of GeHUDText entries. Init loads three prefabs from Resources, destroys
 * any existing entries through CleanHUD(true), then creates 18 disabled instances per category
 * under the FightTextPanel UI. The Get methods move an idle entry, or a newly instantiated one
 * when none is idle, into the active list with a full LifeTime and enable it. Update counts active
 * entries down by the elapsed time and returns expired ones, disabled, to their idle list;
 * ResetData returns all of them at once.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Race
{
    public class GeHUDTextManager
    {
        /// <summary>
        /// Pairs an instantiated prefab with its HUDText component and the seconds it has left to
        /// stay visible; fTime is only read while the entry sits in an active list.
        /// </summary>
        public class GeHUDText
        {
            public GameObject    damageGameObj;
            public HUDText      hudText;
            public float        fTime;

            public GeHUDText()
            {
            }

        }

        /// <summary>
        /// Lists come in active/idle pairs per category; Get, Update and ResetData each move an
        /// entry from one list of its pair to the other, so an entry sits in one of them at a time.
        /// </summary>
        private List<GeHUDText>    m_akMyHUDTextList           = new List<GeHUDText>();
        private List<GeHUDText>    m_akMyUnusedHUDTextList     = new List<GeHUDText>();
        private List<GeHUDText>    m_akEnemyHUDTextList        = new List<GeHUDText>();
        private List<GeHUDText>    m_akEnemyUnusedHUDTextList  = new List<GeHUDText>();
        private List<GeHUDText>    m_akAddHUDTextList          = new List<GeHUDText>();
        private List<GeHUDText>    m_akAddUnusedHUDTextList    = new List<GeHUDText>();
        /// <summary>
        /// Seconds a text stays enabled after a Get call. Update subtracts its argument from fTime,
        /// so with 5.0 and a step of 0.5 an entry reaches exactly 0 and expires on the 10th Update.
        /// </summary>
        private float                LifeTime = 5.0f;

        /// <summary>
        /// Set only by Init; the Get methods instantiate from these when their idle list is empty,
        /// so they depend on Init having run first.
        /// </summary>
        private GameObject MyGameObject;
        private GameObject EnemyObject;
        private GameObject HpShowObject;

        public GeHUDTextManager()
        {
        }

        public void Init()
        {
            // Skips reloading when every idle list already holds at least 18 entries; if any one
            // is short, all three pools are rebuilt, which also destroys entries that are
            // currently active.
            if (m_akMyUnusedHUDTextList.Count >= 18 && m_akEnemyUnusedHUDTextList.Count >= 18
                && m_akAddUnusedHUDTextList.Count >= 18)
            {
                return;
            }
            MyGameObject = Resources.Load<GameObject>("UI/CommonPrefab/HUDTextMy");
            EnemyObject = Resources.Load<GameObject>("UI/CommonPrefab/HUDTextEnemy");
            HpShowObject = Resources.Load<GameObject>("UI/CommonPrefab/HpShow");

		    // Destroys every existing instance, active or idle, and empties all six lists, so
		    // repeated Init calls replace objects instead of piling them up.
		    CleanHUD( true);
		    for ( int i = 0; i < 18; i++ )
		    {
			    GeHUDText temp	= new GeHUDText();
                GameObject obj = (GameObject)MyGameObject;
                temp.damageGameObj = (GameObject)GameObject.Instantiate(obj);
                // Passing false keeps the prefab's local transform relative to the panel rather
                // than its world position; the component is then disabled so pooled entries stay
                // hidden until a Get call hands them out.
                temp.damageGameObj.transform.SetParent(UIManager.GetUI(WinID.FightTextPanel).transform, false);
                temp.hudText = temp.damageGameObj.GetComponent<HUDText>();
                temp.hudText.enabled = false;

			    m_akMyUnusedHUDTextList.Add( temp );
		    }

            for (int i = 0; i < 18; i++)
            {
                GeHUDText temp = new GeHUDText();
                GameObject obj = (GameObject)EnemyObject;
                temp.damageGameObj = (GameObject)GameObject.Instantiate(obj);
                temp.damageGameObj.transform.SetParent(UIManager.GetUI(WinID.FightTextPanel).transform, false);
                temp.hudText = temp.damageGameObj.GetComponent<HUDText>();
                temp.hudText.enabled = false;

                m_akEnemyUnusedHUDTextList.Add(temp);
            }

		    for ( int i = 0; i < 18; i++ )
		    {
			    GeHUDText temp	= new GeHUDText();
                // Same setup as the two loops above, using the HpShow prefab for the Add category.
                temp.damageGameObj = (GameObject)GameObject.Instantiate(HpShowObject);
                temp.damageGameObj.transform.SetParent(UIManager.GetUI(WinID.FightTextPanel).transform, false);
                temp.hudText = temp.damageGameObj.GetComponent<HUDText>();
                temp.hudText.enabled = false;

			    m_akAddUnusedHUDTextList.Add( temp );
		    }
        }

        /// <summary>
        /// With the default false this does nothing; only a true argument destroys the GameObjects
        /// of all six lists and clears them.
        /// </summary>
        public void CleanHUD(bool IsDele = false)
        {
            if (!IsDele)
            {
                return;
            }
            for ( int i = 0; i < m_akMyUnusedHUDTextList.Count; i++ )
            {
                GameObject.Destroy(m_akMyUnusedHUDTextList[i].damageGameObj);
            }
            m_akMyUnusedHUDTextList.Clear();

            for (int i = 0; i < m_akMyHUDTextList.Count; i++)
            {
                GameObject.Destroy(m_akMyHUDTextList[i].damageGameObj);
            }
            m_akMyHUDTextList.Clear();

            for ( int i = 0; i < m_akEnemyUnusedHUDTextList.Count; i++ )
            {
                GameObject.Destroy(m_akEnemyUnusedHUDTextList[i].damageGameObj);
            }
            m_akEnemyUnusedHUDTextList.Clear();

            for (int i = 0; i < m_akEnemyHUDTextList.Count; i++)
            {
                GameObject.Destroy(m_akEnemyHUDTextList[i].damageGameObj);
            }
            m_akEnemyHUDTextList.Clear();

            for ( int i = 0; i < m_akAddUnusedHUDTextList.Count; i++ )
            {
                GameObject.Destroy(m_akAddUnusedHUDTextList[i].damageGameObj);
            }
            m_akAddUnusedHUDTextList.Clear();

            for (int i = 0; i < m_akAddHUDTextList.Count; i++)
            {
                GameObject.Destroy(m_akAddHUDTextList[i].damageGameObj);
            }
            m_akAddHUDTextList.Clear();
        }

        public void Update(float fTime)
        {
            // Walks each active list from the end so that removing the current entry does not
            // shift the indices still to be visited.
            int i = m_akMyHUDTextList.Count;
		    while ( i > 0 )
		    {
			    GeHUDText temp = m_akMyHUDTextList[--i];
			    temp.fTime -= fTime;
			    if ( temp.fTime <= 0 )
			    {
				    temp.hudText.enabled = false;

				    // The expired entry goes to the back of the idle list while Get takes from the
				    // front, so the entry freed longest ago is reused first.
				    m_akMyHUDTextList.Remove( temp );
				    m_akMyUnusedHUDTextList.Add( temp );
			    }
		    }

            i = m_akEnemyHUDTextList.Count;
		    while ( i > 0 )
		    {
			    GeHUDText temp = m_akEnemyHUDTextList[--i];
			    temp.fTime -= fTime;
			    if ( temp.fTime <= 0 )
			    {
				    temp.hudText.enabled = false;

				    m_akEnemyHUDTextList.Remove( temp );
				    m_akEnemyUnusedHUDTextList.Add( temp );
			    }
		    }

            i = m_akAddHUDTextList.Count;
		    while ( i > 0 )
		    {
			    GeHUDText temp = m_akAddHUDTextList[--i];
			    temp.fTime -= fTime;
			    if ( temp.fTime <= 0 )
			    {
				    temp.hudText.enabled = false;

				    m_akAddHUDTextList.Remove( temp );
				    m_akAddUnusedHUDTextList.Add( temp );
			    }
		    }
        }

        public HUDText GetMyHUDText()
        {
            // Reuses the front idle entry and resets its timer to LifeTime; the caller receives
            // the HUDText already enabled.
            if (m_akMyUnusedHUDTextList.Count > 0)
            {
                GeHUDText temp = m_akMyUnusedHUDTextList[0];
                temp.fTime = LifeTime;
                m_akMyHUDTextList.Add(temp);
                m_akMyUnusedHUDTextList.RemoveAt(0);
                temp.hudText.enabled = true;
                return temp.hudText;
            }

            // With no idle entry left, the pool grows by one instance; it joins the idle list on
            // expiry, so the pool only shrinks through CleanHUD(true).
            GeHUDText newTemp = new GeHUDText();
            GameObject obj = (GameObject)MyGameObject;
            newTemp.damageGameObj = (GameObject)Object.Instantiate(obj);
            newTemp.damageGameObj.transform.SetParent( UIManager.GetUI( WinID.FightTextPanel ).transform,false );
            newTemp.hudText = newTemp.damageGameObj.GetComponent<HUDText>();
            newTemp.fTime = LifeTime;
            m_akMyHUDTextList.Add(newTemp);
            newTemp.hudText.enabled = true;

            return newTemp.hudText;
        }

        /// <summary>
        /// Same reuse-or-grow flow as GetMyHUDText, for the Enemy prefab and lists.
        /// </summary>
        public HUDText GetEnemyHUDText()
        {
            if (m_akEnemyUnusedHUDTextList.Count > 0)
            {
                GeHUDText temp = m_akEnemyUnusedHUDTextList[0];
                temp.fTime = LifeTime;
                m_akEnemyHUDTextList.Add(temp);
                m_akEnemyUnusedHUDTextList.RemoveAt(0);
                temp.hudText.enabled = true;
                return temp.hudText;
            }

            GeHUDText newTemp = new GeHUDText();
            GameObject obj = (GameObject)EnemyObject;
            newTemp.damageGameObj = (GameObject)Object.Instantiate(obj);
            newTemp.damageGameObj.transform.SetParent( UIManager.GetUI( WinID.FightTextPanel ).transform,false );
            newTemp.hudText = newTemp.damageGameObj.GetComponent<HUDText>();
            newTemp.fTime = LifeTime;
            m_akEnemyHUDTextList.Add(newTemp);
            newTemp.hudText.enabled = true;

            return newTemp.hudText;
        }

        /// <summary>
        /// Same reuse-or-grow flow as GetMyHUDText, for the HpShow prefab and the Add lists.
        /// </summary>
        public HUDText GetAddHUDText()
        {
            if (m_akAddUnusedHUDTextList.Count > 0)
            {
                GeHUDText temp = m_akAddUnusedHUDTextList[0];
                temp.fTime = LifeTime;
                m_akAddHUDTextList.Add(temp);
                m_akAddUnusedHUDTextList.RemoveAt(0);
                temp.hudText.enabled = true;
                return temp.hudText;
            }

            GeHUDText newTemp = new GeHUDText();
            newTemp.damageGameObj = (GameObject)GameObject.Instantiate(HpShowObject);
            newTemp.damageGameObj.transform.SetParent( UIManager.GetUI( WinID.FightTextPanel ).transform,false );
            newTemp.hudText = newTemp.damageGameObj.GetComponent<HUDText>();
            newTemp.fTime = LifeTime;
            m_akAddHUDTextList.Add(newTemp);
            newTemp.hudText.enabled = true;

            return newTemp.hudText;
        }

        /// <summary>
        /// Returns every active entry to its idle list immediately, without waiting for timers, and
        /// keeps the objects alive, unlike CleanHUD(true). Leftover fTime values are harmless
        /// because Get resets them.
        /// </summary>
        public	void  ResetData()
        {
		    for ( int i = 0; i < m_akAddHUDTextList.Count; i++ )
		    {
			    m_akAddHUDTextList[i].hudText.enabled = false;
			    m_akAddUnusedHUDTextList.Add( m_akAddHUDTextList[i] );
		    }
		    m_akAddHUDTextList.Clear();

		    for ( int i = 0; i < m_akEnemyHUDTextList.Count; i++ )
		    {
			    m_akEnemyHUDTextList[i].hudText.enabled	= false;
			    m_akEnemyUnusedHUDTextList.Add( m_akEnemyHUDTextList[i] );
		    }
		    m_akEnemyHUDTextList.Clear( );

		    for ( int i = 0; i < m_akMyHUDTextList.Count; i++ )
		    {
			    m_akMyHUDTextList[i].hudText.enabled = false;
			    m_akMyUnusedHUDTextList.Add( m_akMyHUDTextList[i] );
		    }
		    m_akMyHUDTextList.Clear( );
	    }
    }
}
