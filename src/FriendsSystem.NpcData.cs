/*
 * Holds the module's three pieces of state: the roster keyed by partner id, the series-to-ids
 * grouping built by AddToSeries, and the current skin id with its starting value. The accessors
 * hand out the live dictionaries, so callers that change them change the module's state directly.
 * The many setters only overwrite fields and save nothing; saving happens through SaveFriends or
 * the skin-change methods.
 */
using System.Collections.Generic;
using MineNix;
using System;
using System.Xml.Serialization;

public partial class FriendsSystem : ModuleBase
{
    /// <summary>
    /// key是伙伴id
    /// </summary>
    Dictionary<int, FriendsObj> m_Friends;
    /// <summary>
    /// The property and GetFriendsTable return the same dictionary; it is null until ParseData has
    /// run.
    /// </summary>
    public Dictionary<int, FriendsObj> Friends
    {
        get { return m_Friends; }
        set { m_Friends = value; }
    }

    public Dictionary<int, FriendsObj> GetFriendsTable()
    {
        return m_Friends;
    }


    /// <summary>
    /// 按系列划分的id列表（系列id，id列表)
    /// </summary>
    private Dictionary<int, List<int>> m_dicNpcSeriesIds;
    /// <summary>
    /// Each key is a ShopId from the costume config, and its list holds partner ids in the order
    /// they were added.
    /// </summary>
    public Dictionary<int, List<int>> GroupFriends
    {
        get { return m_dicNpcSeriesIds; }
        set { m_dicNpcSeriesIds = value; }
    }

    public Dictionary<int, List<int>> GetGroupFriendsMap()
    {
        return m_dicNpcSeriesIds;
    }

    public void SetGroupFriendsMap(Dictionary<int, List<int>> value)
    {
        m_dicNpcSeriesIds = value;
    }

    public void SetGroupFriends(Dictionary<int, List<int>> value)
    {
        m_dicNpcSeriesIds = value;
    }

    public void SetGroupMapForLoad(Dictionary<int, List<int>> value)
    {
        m_dicNpcSeriesIds = value;
    }


    /// <summary>
    /// 当前使用的皮肤
    /// </summary>
    int m_CurrentSkinId = 2000001;
    /// <summary>
    /// This value stays at its starting value until ParseData loads the stored skin or a setter
    /// replaces it.
    /// </summary>
    public int CurrentSkinId
    {
        get { return m_CurrentSkinId; }
        set { m_CurrentSkinId = value; }
    }

    public void SetCurrentSkinId(int value)
    {
        m_CurrentSkinId = value;
    }

    public void SetSkinIdForLoad(int value)
    {
        m_CurrentSkinId = value;
    }

    public void SetSkinIdFromServer(int value)
    {
        m_CurrentSkinId = value;
    }

    public void SetSkinIdOverride(int value)
    {
        m_CurrentSkinId = value;
    }

    public void SetSkinIdCache(int value)
    {
        m_CurrentSkinId = value;
    }
}
