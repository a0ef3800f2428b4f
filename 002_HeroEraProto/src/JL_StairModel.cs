/*
 * Spawns a pooled model under a parent through a callback, removes its NavMeshAgent, then
 * positions, scales and layers it. DeleteModel sets a flag, so a model arriving afterwards is
 * destroyed instead of configured.
 */
using System;
using UnityEngine;





public class JL_StairModel
{
    Transform m_kTransform;
    GameObject m_kGameObject;
	bool m_bDelete = false;
	/// <summary>
	/// Requested visibility, kept so a model arriving later starts in the same state.
	/// </summary>
	bool SetActive = true;
    public void LoadModel( int id, Transform parent, GamePoolType pool_type, float scaleNum, bool IsChangePos= true )
    {
		m_bDelete = false;

		Model.Spawn( id, parent, pool_type, ( Model model ) => {
			if( model != null )
			{
                m_kTransform = model.transform;
                m_kGameObject = model.gameObject;
				m_kGameObject.gameObject.SetActive(SetActive);

				// True when DeleteModel ran before this callback.
				if(m_bDelete == false)
				{
					NavMeshAgent nav = model.transform.GetComponent<NavMeshAgent>();

					if( nav != null )
					{
						nav.enabled = false;
						UnityEngine.Object.Destroy( nav );
					}

                    if (IsChangePos == false)
                    {
                        model.transform.localRotation = Quaternion.Euler(0, 0, 0);
                        model.transform.localPosition = new Vector3(0, 0, 0);
                    }
                    else
                    {
                        // The default path turns the model half around and drops it 110 units
                        // below the parent.
                        model.transform.localRotation = Quaternion.Euler(0, -180, 0);
                        model.transform.localPosition = new Vector3(0, -110f, 0);
                    }


					model.transform.localScale = new Vector3(scaleNum, scaleNum, scaleNum);

					Utils.SetLayer( model.gameObject, 8 );
				}
				else
				{
					DeleteModel();
				}
			}
        }, false );
    }

    public void DeleteModel()
    {
		m_bDelete = true;

        if (m_kTransform != null)
        {
            // Detaching first takes the model off the parent at once, since Destroy only takes
            // effect later in the frame.
            m_kTransform.SetParent(null, false);
            m_kTransform = null;
        }
        if (m_kGameObject != null)
        {
            UnityEngine.Object.Destroy(m_kGameObject);
			m_kGameObject = null; 
        }
    }

	public void SetModelActive( bool IsShow )
	{
		SetActive = IsShow;
		
		if( m_kGameObject != null )
		{
			m_kGameObject.gameObject.SetActive( IsShow );
		}
	}
}
