/*
 * Holds a list of build-role GameObjects and hands it out through many getters. Every getter has
 * the same single-line body, which returns the m_BuildRoleList field itself. So each caller gets
 * the same list object, not a copy. The getters differ only in name: none of them filters, sorts
 * or looks anything up.
 */
using System.Collections.Generic;
using UnityEngine;

public class SLGGetBuildRoleObj : MonoBehaviour
{
    /// <summary>
    /// This list is filled in from outside this class. Every getter below returns this same list
    /// object, so adding, removing or reordering entries through one caller changes what every
    /// other caller sees.
    /// </summary>
    public List<GameObject> m_BuildRoleList;

    /// <summary>
    /// Returns the field as it stands. If the field is null, the caller gets null, and nothing here
    /// creates or checks the list first.
    /// </summary>
    public List<GameObject> GetBuildRoleItems()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleEntries()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleObjects()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleSet()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleAll()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleCollection()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleGroup()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleBuffer()
    {
        return m_BuildRoleList;
    }

    /// <summary>
    /// Returns exactly the same list as every other getter in this class.
    /// </summary>
    public List<GameObject> GetRolrList()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleContents()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleRecords()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleMembers()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleArray()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleQueue()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleSource()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleStore()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleCache()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleBank()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleRoster()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleTable()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleCatalog()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleIndex()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleHolder()
    {
        return m_BuildRoleList;
    }

    /// <summary>
    /// This hands out the live list rather than a frozen copy. Later changes to the list's contents
    /// still show through a reference taken here.
    /// </summary>
    public List<GameObject> GetBuildRoleSnapshot()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleView()
    {
        return m_BuildRoleList;
    }

    public List<GameObject> GetBuildRoleAccess()
    {
        return m_BuildRoleList;
    }

    /// <summary>
    /// Like the rest, this does no search or keyed access. Callers must look through the returned
    /// list themselves.
    /// </summary>
    public List<GameObject> GetBuildRoleLookup()
    {
        return m_BuildRoleList;
    }
}
