/*
 * Wraps one spawned unit model with a name label and an effect object for the lobby formation.
 * LoadModel destroys any previous model and requests a new one from Model.Spawn; the callback
 * builds a holder object, scales and turns the model, and creates the label and effect at the
 * stored position. SetPos and SetShowName store their values, so calls made before the model
 * arrives still apply once it does. A load counter drops results from superseded loads, and
 * m_bDestroy makes a DestroyUnit call during a pending load destroy the result when it arrives.
 */
using UnityEngine;


//单个模型类--大厅新手示教用
public class KingUnit
{
    private GameObject m_pkGameObj;
    private Transform m_kTransform;

    private JL_PlayerAnimation m_kPlayerAnimation;
    private Transform m_kModel;

    private GameObject m_kNameObj;
    private GameObject m_EffObj;

    public int ModelID = -1;

    private string m_kName;
    public string Name
    {
        get { return m_kName; }
        set { m_kName = value; }
    }

    private int m_kQuality;
    public int Quality
    {
        get { return m_kQuality; }
        set { m_kQuality = value; }
    }


    public bool IsWuJiang = false;
    public int WuJiangPosistion = -1;

    //默认 初始坐标
    private float m_fPosX = -78;
    private float m_fPosY = -508f;
    private float m_fPosZ = 0;

    /// <summary>
    /// Stores the position for a load that completes later; the stored Z is always 0, while the
    /// model itself gets fZ. The label is placed 100 above this position and the effect 5 below it,
    /// on the second axis.
    /// </summary>
    public void SetPos(float fX, float fY, float fZ)
    {
        m_fPosX = fX;
        m_fPosY = fY;
        m_fPosZ = 0;

        if (m_kTransform != null)
        {
            m_kTransform.localPosition = new Vector3(fX, fY, fZ);
        }

        if (m_kNameObj != null)
        {
            m_kNameObj.transform.localPosition = new Vector3(m_fPosX, m_fPosY + 100, m_fPosZ);
        }
        if (m_EffObj != null)
        {
            m_EffObj.transform.localPosition = new Vector3(m_fPosX, m_fPosY - 5, m_fPosZ);
            m_EffObj.transform.localScale = new Vector3(1.7f, 1f, 1f);
        }
    }

    private bool m_bShowName = false;
    public bool ShowName
    {
        get { return m_bShowName; }
    }

    public void SetShowName(bool bShow)
    {
        m_bShowName = bShow;
        if (m_kNameObj != null)
        {
            if (bShow)
            {
                m_kNameObj.SetActive(true);
            }
            else
            {
                m_kNameObj.SetActive(false);
            }
        }
    }




    private bool m_bDestroy = false;
    /// <summary>
    /// Counts LoadModel calls; each callback compares the count it captured to detect a newer load.
    /// </summary>
    private int m_iLoadSeq = 0;
    public void DestroyUnit()
    {
        m_bDestroy = true;

        // The label and effect are destroyed even when no model has arrived yet.
        DestroyUI();

        if (m_pkGameObj == null)
        {
            return;
        }
        Object.Destroy(m_pkGameObj);

        m_kTransform = null;

        m_kPlayerAnimation = null;
        m_kModel = null;
    }

    private void DestroyUI()
    {
        Object.Destroy(m_kNameObj);
        Object.Destroy(m_EffObj);
        m_EffObj = null;
        m_kNameObj = null;
    }


    public void LoadModel(int modelId, Transform parent, GameObject NameParent, 
        GameObject NamePrefab, GameObject EffParent, GameObject EffObj)
    {

        DestroyUnit();

        // Reset after the destroy above, so only a later DestroyUnit or LoadModel cancels this load.
        m_bDestroy = false;
        int loadSeq = ++m_iLoadSeq;

        GamePoolType poolType = GamePoolType.JL_PlayerModel;
        Model.Spawn(modelId, null, poolType, delegate(Model model)
        {
            if (model)
            {
                // A newer LoadModel started while this model was loading, so this result is
                // discarded.
                if (loadSeq != m_iLoadSeq)
                {
                    Object.Destroy(model.gameObject);
                    return;
                }
                m_pkGameObj = new GameObject();
                m_pkGameObj.name = model.gameObject.name;

                m_kModel = model.transform;


                model.gameObject.transform.SetParent(m_pkGameObj.transform, false);

                m_kPlayerAnimation = model.gameObject.transform.GetComponent<JL_PlayerAnimation>();
                if (m_kPlayerAnimation != null)
                {
                    m_kPlayerAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Stand);
                }

                m_kTransform = m_pkGameObj.GetComponent<Transform>();
                m_kTransform.SetParent(parent, false);
                //初始坐标
                m_kTransform.localPosition = new Vector3(m_fPosX, m_fPosY, m_fPosZ);

                //列阵过小 放大30倍
                float tmp_scale = 30;
                m_pkGameObj.transform.localScale = new Vector3(tmp_scale, tmp_scale, tmp_scale);

                m_kTransform.localRotation = Quaternion.Euler(0, 100f, 0);
                Utils.SetLayer(model.gameObject, (int)LayerEnum.NGUI);

                //添加名称显示
                m_kNameObj = GameObject.Instantiate(NamePrefab) as GameObject;
                UILabel lbl = m_kNameObj.transform.Find("Label").GetComponent<UILabel>();
                // Name and Quality are read when the model arrives, so they must be set before
                // then, as KingTeam does before calling LoadModel.
                lbl.text = Utils.ChangeColorByQuality(Quality, Name);
                m_kNameObj.transform.parent = NameParent.transform;
                //偏移值
                m_kNameObj.transform.localPosition = new Vector3(m_fPosX, m_fPosY + 100, m_fPosZ);
                m_kNameObj.transform.localScale = new Vector3(1, 1, 1);

                m_EffObj = GameObject.Instantiate(EffObj) as GameObject;
                m_EffObj.transform.parent = EffParent.transform;
                m_EffObj.transform.localPosition = new Vector3(m_fPosX, m_fPosY - 5, m_fPosZ);
                m_EffObj.transform.localScale = new Vector3(1.7f,1,1);

                // Applies any SetShowName call made while the model was loading.
                if (m_bShowName)
                {
                    m_kNameObj.SetActive(true);
                }
                else
                {
                    m_kNameObj.SetActive(false);
                }

                // DestroyUnit was called during the load; now that the objects exist, they are
                // destroyed.
                if (m_bDestroy) DestroyUnit();
            }
        }, false);
    }
}
