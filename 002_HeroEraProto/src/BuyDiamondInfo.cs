/// <summary>
/// 购买钻石信息
/// </summary>
public class buyDiamondInfo
{
    /// <summary>
    /// Amount paid, exposed through payPrice; like m_payValue it is zero until set.
    /// </summary>
    int m_payPrice;

    /// <summary>
    /// The string fields start empty rather than null, so orderID, payType and Name read as empty
    /// before any assignment.
    /// </summary>
    string m_orderID = string.Empty;
    /// <summary>
    /// 购买钻石得到的钻石
    /// </summary>
    int m_payValue;

    string m_payType = string.Empty;

    string m_name = string.Empty;

    /// <summary>
    /// 购买钻石的金额
    /// </summary>
    public int payPrice { get { return m_payPrice; } set { m_payPrice = value; } }

    /// <summary>
    /// 购买钻石得到的钻石
    /// </summary>
    public int payValue { get { return m_payValue; } set { m_payValue = value; } }

    public string orderID { get { return m_orderID; } set { m_orderID = value; } }

    public string payType { get { return m_payType; } set { m_payType = value; } }

    public string Name { get { return m_name; } set { m_name = value; } }

}
