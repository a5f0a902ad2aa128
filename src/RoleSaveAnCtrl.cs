/*
 * Caches animator controllers by id in three dictionaries: full-body and half-body costume
 * controllers, plus fitted controllers keyed by combo id. SaveAnInit must run first, because it
 * creates the dictionaries, and it preloads everything a stage group lists. On a cache miss, each
 * Get method looks up the config record, loads the controller from the resource path, caches it
 * and returns it. All loading and storing goes through LoadController.
 */
using LitJson;
using Sirenix.Utilities;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using MineNix;

public class RoleSaveAnCtrl : MonoBehaviour
{
    public Dictionary<int, RuntimeAnimatorController> m_RoleDic;

    public Dictionary<int, RuntimeAnimatorController> m_FitDic;
    
    public Dictionary<int, RuntimeAnimatorController> m_HalfDic;



    public RuntimeAnimatorController GetRoleTor(int roleId)
    {
      int id = roleId;
      if (m_RoleDic.ContainsKey(id))
      {
        return m_RoleDic[id];
      }
      ConfigItem DataInfo = Singleton<ConfigTable7>.Instance.GetCostume(id);
      LoadController(id, "Role/Skin/" + DataInfo.Spine, m_RoleDic);
      return m_RoleDic[id];
    }



    /// <summary>
    /// Rebuilds all three caches from scratch, so entries from an earlier group are dropped.
    /// </summary>
    public void SaveAnInit(int groupId)
    {
      m_RoleDic = new Dictionary<int, RuntimeAnimatorController>();
      m_HalfDic = new Dictionary<int, RuntimeAnimatorController>();
      m_FitDic = new Dictionary<int, RuntimeAnimatorController>();
      // Maps each ShopId to the first costume seen with it. Only the keys are used later, so each
      // ShopId's combos load once even when several costumes share it.
      Dictionary<int, int> ListLevel = new Dictionary<int, int>();
      foreach (int i in Singleton<ConfigTable9>.Instance.GetStage(groupId).ClothesList)
      {
        ConfigItem DataInfo = Singleton<ConfigTable7>.Instance.GetCostume(i);
        LoadController(i, "Role/Skin/" + DataInfo.Spine, m_RoleDic);
        LoadController(i, "Role/Skin/" + DataInfo.Half, m_HalfDic);
        int Level = DataInfo.ShopId;
        if (!ListLevel.ContainsKey(Level))
        {
          ListLevel.Add(Level, i);
        }
      }
      foreach (KeyValuePair<int, int> LevelStar in ListLevel)
      {
        int KeyX = LevelStar.Key;
        foreach (int Id in Singleton<ConfigTable3>.Instance.BuildComboIds(KeyX))
        {
          LayoutRecord FitInfo = Singleton<RecordTable2>.Instance.GetCombineRecord(Id);
          LoadController(Id, "Role/FitSkin/" + FitInfo.SpinePath, m_FitDic);
        }
      }
    }



    public RuntimeAnimatorController GetHalfTor(int roleId)
    {
      int id = roleId;
      if (m_HalfDic.ContainsKey(id))
      {
        return m_HalfDic[id];
      }
      ConfigItem DataInfo = Singleton<ConfigTable7>.Instance.GetCostume(id);
      LoadController(id, "Role/Skin/" + DataInfo.Half, m_HalfDic);
      return m_HalfDic[id];
    }



    /// <summary>
    /// Fit ids key the combine record, not the costume table, and load from Role/FitSkin/.
    /// </summary>
    public RuntimeAnimatorController GetFitTor(int fitId)
    {
      int id = fitId;
      if (m_FitDic.ContainsKey(id))
      {
        return m_FitDic[id];
      }
      LayoutRecord FitInfo1 = Singleton<RecordTable2>.Instance.GetCombineRecord(id);
      LoadController(id, "Role/FitSkin/" + FitInfo1.SpinePath, m_FitDic);
      return m_FitDic[id];
    }



    /// <summary>
    /// Uses Dictionary.Add, so an id already present throws ArgumentException. A costume repeated
    /// in ClothesList, or a combo id returned for two ShopIds, would fail here.
    /// </summary>
    private void LoadController(int id, string path, Dictionary<int, RuntimeAnimatorController> dic)
    {
      RuntimeAnimatorController curRes = MineNix.ManagerBase<MineNix.ResManager>.Instance().LoadRes<RuntimeAnimatorController>(path);
      dic.Add(id, curRes);
    }
}
