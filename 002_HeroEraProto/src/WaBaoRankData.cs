/*
 * Holds one rank entry from a WabaoRankUnit message: actor id, name and score. These are copied in
 * the constructor and can be replaced through the properties.
 */
using UnityEngine;
using HeroEraProto;

public class WaBaoRankData
{
    private string m_ActorName = string.Empty;
    private int m_ActorID = 0;
    private int m_ActorScore = 0;


    public WaBaoRankData(WabaoRankUnit data)
    {
        m_ActorID = data.actor_id;
        m_ActorName = data.actor_name;
        m_ActorScore = data.score;
    }

    public int ActorID
    {
        get { return m_ActorID; }
        set { m_ActorID = value; }
    }

    public string ActorName
    {
        get { return m_ActorName; }
        set { m_ActorName = value; }
    }

    public int ActorScore
    {
        get { return m_ActorScore; }
        set { m_ActorScore = value; }
    }
} 
