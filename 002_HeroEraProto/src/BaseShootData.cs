using UnityEngine;

/// <summary>
/// One moving thing of the shooting activity (a shot or a bubble): made once under its spawn point,
/// then killed and brought back by Init instead of being made again. It flies from the spawn point
/// at Speed units a second in the direction its kind gives.
/// </summary>
public abstract class BaseShootData
{
    private int m_ID;
    private float m_Speed;
    private bool m_IsDeath = true;
    private Transform m_Model;
    private Transform m_InitParent;
    private Vector3 m_Direction = Vector3.up;

    protected BaseShootData(int ID, float Speed)
    {
        m_ID = ID;
        m_Speed = Speed;
    }

    public int ID
    {
        get { return m_ID; }
        set { m_ID = value; }
    }

    public bool IsDeath
    {
        get { return m_IsDeath; }
    }

    /// <summary>
    /// The flying object.
    /// </summary>
    public Transform GameObjcet
    {
        get { return m_Model; }
    }

    /// <summary>
    /// The spawn point it flies from.
    /// </summary>
    public Transform InitParent
    {
        get { return m_InitParent; }
    }

    /// <summary>
    /// Makes the object beside the spawn point and starts it.
    /// </summary>
    public void CerateModel(Transform Parent)
    {
        m_InitParent = Parent;
        GameObject go = new GameObject(ModelName());
        go.transform.SetParent(Parent.parent != null ? Parent.parent : Parent, false);
        m_Model = go.transform;
        Init();
    }

    /// <summary>
    /// Puts the object back on its spawn point and sets it flying.
    /// </summary>
    public void Init()
    {
        m_IsDeath = false;
        m_Model.gameObject.SetActive(true);
        m_Model.position = m_InitParent.position;
        m_Direction = Direction();
        OnInit();
    }

    public void Update()
    {
        if (m_IsDeath)
        {
            return;
        }
        m_Model.position = m_Model.position + m_Direction * (m_Speed * Time.deltaTime);
    }

    public void Death()
    {
        m_IsDeath = true;
        m_Model.gameObject.SetActive(false);
    }

    protected abstract string ModelName();

    protected abstract Vector3 Direction();

    protected virtual void OnInit()
    {
    }
}
