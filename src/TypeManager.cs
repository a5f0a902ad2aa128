using System;
using System.Collections.Generic;
using Sirenix.Utilities;
using UnityEngine;
using MineNix;

public class TypeManager : ManagerBase<TypeManager>
{
    /// <summary>
    /// Maps each base type T to its own lookup of key string to type; only the InitTypeCache
    /// methods add entries, and nothing removes one.
    /// </summary>
    private Dictionary<Type, Dictionary<string, Type>> typeDictionaryCache =
        new Dictionary<Type, Dictionary<string, Type>>();

    public void ClearTypeCache<T>()
    {
        // Only the inner lookup is emptied and the outer entry for T stays, so a later
        // InitTypeCache<T> logs a duplicate error instead of refilling it.
        var haveCache = typeDictionaryCache.TryGetValue(typeof(T), out var typeDictionary);
        if (haveCache && typeDictionary != null)
        {
            typeDictionary.Clear();
        }
    }

    public void Init()
    {
        // Stage panel types are keyed by the KeyName on their KeyNameAttribute; subclasses without
        // that attribute are not registered. A second Init call logs a duplicate error.
        InitTypeCache<StagePanelBase, KeyNameAttribute>((type, attribute) => attribute.KeyName);
    }

    public bool TryGetInstance<T>(string key, out T output) where T : class
    {
        if (key.IsNullOrWhitespace())
        {
            Debug.LogError($"{typeof(T).Name} key is {(key == null ? "null" : "whitespace")}");
            output = default;
            return false;
        }

        if (TryGetCachedType<T>(key, out var outputType))
        {
            // Activator.CreateInstance calls the parameterless constructor of the cached type and
            // throws if it has none.
            output = Activator.CreateInstance(outputType) as T;
            return true;
        }
        else
        {
            Debug.LogError($"no type : {key}");
            output = default;
            return false;
        }
    }

    public static Dictionary<string, Type> GetAllTypeDictionary<T>(Func<Type, string> keyGetter = null)
    {
        var typeDictionary = new Dictionary<string, Type>();

        var typeList = TypeFinder.GetConcreteSubclasses<T>();
        for (var i = 0; i < typeList.Count; i++)
        {
            var type = typeList[i];
            // Without a keyGetter the short type Name is the key.
            var key = keyGetter != null ? keyGetter(type) : type.Name;
            // Dictionary.Add throws on a repeated key, e.g. two subclasses with the same Name in
            // different namespaces.
            typeDictionary.Add(key, type);
        }

        return typeDictionary;
    }

    public static Dictionary<string, Type> GetAllTypeDictionary<T, TAttribute>(Func<Type, TAttribute, string> keyGetter = null)
        where TAttribute : Attribute
    {
        var typeDictionary = new Dictionary<string, Type>();

        var typeList = TypeFinder.GetConcreteSubclasses<T>();
        for (var i = 0; i < typeList.Count; i++)
        {
            var type = typeList[i];
            var typeAttribute = type.GetCustomAttribute<TAttribute>();
            // When keyGetter is null nothing is added, so the Name fallback on the next line is
            // never reached.
            if (typeAttribute != null && keyGetter != null)
            {
                var key = keyGetter != null ? keyGetter(type, typeAttribute) : type.Name;
                // Blank keys are dropped, and on a repeated key the first type in list order is
                // kept while later ones are skipped without an error.
                if (!key.IsNullOrWhitespace() && !typeDictionary.TryGetValue(key, out _))
                {
                    typeDictionary.Add(key, type);
                }
            }
        }

        return typeDictionary;
    }

    public bool TryGetCachedType<T>(string key, out Type output)
    {
        if (key.IsNullOrWhitespace())
        {
            Debug.LogError($"{typeof(T).Name} key is null or whitespace");
            output = null;
            return false;
        }

        // An uninitialised T is logged, while a known T with an unknown key returns false
        // silently.
        if (typeDictionaryCache.TryGetValue(typeof(T), out var typeDictionary))
        {
            if (typeDictionary.TryGetValue(key, out var type) &&
                null != type)
            {
                output = type;
                return true;
            }
        }
        else
        {
            Debug.Log($"type {typeof(T)} is not init");
        }

        output = null;
        return false;
    }

    public void InitTypeCache<T, TAttribute>(Func<Type, TAttribute, string> keyGetter = null)
        where TAttribute : Attribute
    {
        var type = typeof(T);
        // A repeat call keeps the existing lookup and does not rescan types.
        if (!typeDictionaryCache.ContainsKey(type))
        {
            typeDictionaryCache.Add(type, GetAllTypeDictionary<T, TAttribute>(keyGetter));
        }
        else
        {
            Debug.LogError($"init duplicate type dictionary {type.Name}");
        }
    }

    public void InitTypeCache<T>(Func<Type, string> keyGetter = null)
    {
        var type = typeof(T);
        if (!typeDictionaryCache.ContainsKey(type))
        {
            var dictionary = GetAllTypeDictionary<T>(keyGetter);
            typeDictionaryCache.Add(type, dictionary);
            Debug.Log($"Init cache {type.Name} : {dictionary.Count}");
        }
        else
        {
            Debug.LogError($"init duplicate type dictionary {type.Name}");
        }
    }
}
