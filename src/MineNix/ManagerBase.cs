/*
 * Lazily creates one GameObject carrying component T, keeps it across scene loads, and returns it
 * from Instance until Destroy removes it.
 */
using UnityEngine;
using System;

namespace MineNix
{
  /// <summary>
  /// Manager base.
  /// </summary>
  public class ManagerBase<T> : MonoBehaviour where T : MonoBehaviour, new()
  {
    private static T _instance = null;

    private static readonly object syslock = new object();

    public static T Instance()
    {
      if (null == _instance)
      {
        lock (syslock)
        {
          if (null == _instance)
          {
            // The object is named with the type's text after its last dot, so MineNix.SoundManager
            // gives SoundManager; with no dot, LastIndexOf returns -1 and the whole name is kept.
            _instance = new GameObject(typeof(T).ToString().Substring(typeof(T).ToString().LastIndexOf(".") + 1)).AddComponent<T>();
            DontDestroyOnLoad(_instance.gameObject);
          }
        }
      }
      return _instance;
    }
    /// <summary>
    /// Destroy instance and game object
    /// </summary>
    public static void Destroy()
    {
      if (null != _instance)
      {
        lock (syslock)
        {
          if (null != _instance)
          {
            Destroy(_instance.gameObject);
          }
        }
      }
      // Clearing the field lets the next Instance call build a fresh object.
      _instance = null;
    }//////End Destroy
  }}
