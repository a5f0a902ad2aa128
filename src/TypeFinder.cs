/*
 * Finds types across every assembly loaded in the current app domain. Each query flattens all
 * assemblies' types into one list and filters it with a small predicate object that holds the
 * target type. TryCast is a separate casting helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public static class TypeFinder
{
	/// <summary>
	/// Returns false with a null result when source is null or not a TResult.
	/// </summary>
	public static bool TryCast<TResult>(this object source, out TResult result) where TResult : class
	{
		result = (source as TResult);
		return result != null;
	}

	public static List<Type> GetConcreteSubclasses<T>()
	{
		TypeFinder.SubclassFilter<T> filter = new TypeFinder.SubclassFilter<T>();
		filter.aimType = typeof(T);
		return (from o in AppDomain.CurrentDomain.GetAssemblies()
		from t in o.GetTypes()
		select t).ToList<Type>().FindAll(new Predicate<Type>(filter.IsConcreteSubclassOfAim));
	}

	public static List<Type> GetSubclassesOf(Type baseType)
	{
		TypeFinder.BaseTypeFilter filter = new TypeFinder.BaseTypeFilter();
		filter.curType = baseType;
		// A null base type yields null rather than an empty list.
		bool flag = filter.curType == null;
		List<Type> result;
		if (flag)
		{
			result = null;
		}
		else
		{
			result = (from o in AppDomain.CurrentDomain.GetAssemblies()
			from t in o.GetTypes()
			select t).ToList<Type>().FindAll(new Predicate<Type>(filter.IsSubclassOfBaseType));
		}
		return result;
	}

	public static List<Type> GetConcreteImplementations<T>()
	{
		TypeFinder.ImplementationFilter<T> filter = new TypeFinder.ImplementationFilter<T>();
		filter.aimType = typeof(T);
		return (from o in AppDomain.CurrentDomain.GetAssemblies()
		from t in o.GetTypes()
		select t).ToList<Type>().FindAll(new Predicate<Type>(filter.IsConcreteImplementation));
	}

	private sealed class SubclassFilter<T>
	{
		public SubclassFilter()
		{
		}

		internal bool IsConcreteSubclassOfAim(Type t)
		{
			// IsSubclassOf excludes aimType itself and ignores implemented interfaces, so an
			// interface T matches nothing here.
			return t.IsSubclassOf(this.aimType) && !t.IsAbstract;
		}

		public Type aimType;
	}

	private sealed class BaseTypeFilter
	{
		public BaseTypeFilter()
		{
		}

		internal bool IsSubclassOfBaseType(Type t)
		{
			return t.IsSubclassOf(this.curType);
		}

		public Type curType;
	}

	private sealed class ImplementationFilter<T>
	{
		public ImplementationFilter()
		{
		}

		internal bool IsConcreteImplementation(Type t)
		{
			// IsAssignableFrom also admits aimType itself when it is a concrete class, and it
			// handles interfaces; IsClass drops structs.
			return this.aimType.IsAssignableFrom(t) && !t.IsAbstract && t.IsClass;
		}

		public Type aimType;
	}
}
