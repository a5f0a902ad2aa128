namespace Beebyte.Obfuscator
{
	using System;

	/// <example>
	/// [DoNotFake]
	/// </example>
	[AttributeUsage(AttributeTargets.Class|AttributeTargets.Method)]
	public class DoNotFakeAttribute : Attribute
	{
		public DoNotFakeAttribute()
		{
		}
	}

	/// <example>
	/// [ObfuscateLiterals]
	/// </example>
	[AttributeUsage(AttributeTargets.Method)]
	public class ObfuscateLiteralsAttribute : Attribute
	{
		public ObfuscateLiteralsAttribute()
		{
		}
	}

	/// <summary>
	/// Instruct the Beebyte Obfuscator what to rename a member with.
	/// </summary>
	/// <example>
	/// [Rename("Color")]
	/// public Color aaAB;
	/// </example>
	[AttributeUsage(AttributeTargets.Class|AttributeTargets.Struct|AttributeTargets.Enum|AttributeTargets.Method|AttributeTargets.Property|AttributeTargets.Field|AttributeTargets.Interface|AttributeTargets.Delegate)]
	public class RenameAttribute : Attribute
	{
		/// <summary>
		/// Stays null when the private parameterless constructor is used.
		/// </summary>
		private readonly string Target;


		public string GetTarget() {
			return this.Target;
		}


		/// <param name="target">Target name</param>
		public RenameAttribute(string target)
		{
			Target = target;
		}


		/// <summary>
		/// Private so the attribute can only be applied with a target name.
		/// </summary>
		private RenameAttribute()
		{
		}
	}

	/// <example>
	/// [ReplaceLiteralsWithName]
	/// </example>
	[AttributeUsage(AttributeTargets.Class|AttributeTargets.Struct|AttributeTargets.Enum|AttributeTargets.Method|AttributeTargets.Property|AttributeTargets.Field|AttributeTargets.Event|AttributeTargets.Interface|AttributeTargets.Delegate)]
	public class ReplaceLiteralsWithNameAttribute : Attribute
	{
		public ReplaceLiteralsWithNameAttribute()
		{
		}
	}

	/// <example>
	/// public void MyMethod([Skip]Type p)
	/// </example>
	[AttributeUsage(AttributeTargets.Class|AttributeTargets.Struct|AttributeTargets.Enum|AttributeTargets.Method|AttributeTargets.Property|AttributeTargets.Field|AttributeTargets.Event|AttributeTargets.Interface|AttributeTargets.Parameter|AttributeTargets.Delegate)]
	public class SkipAttribute : Attribute
	{
		public SkipAttribute()
		{
		}
	}

	/// <summary>
	/// Skip renaming a member.
	/// </summary>
	/// <example>
	/// [SkipRename]
	/// </example>
	[AttributeUsage(AttributeTargets.Class|AttributeTargets.Struct|AttributeTargets.Enum|AttributeTargets.Method|AttributeTargets.Property|AttributeTargets.Field|AttributeTargets.Event|AttributeTargets.Interface|AttributeTargets.Parameter|AttributeTargets.Delegate)]
	public class SkipRenameAttribute : Attribute
	{
		public SkipRenameAttribute()
		{
		}
	}

	/// <summary>
	/// Suppress the log output for a specific message code for a member
	/// </summary>
	/// <example>
	/// [SuppressLog(MessageCode.None)]
	/// </example>
	[AttributeUsage(AttributeTargets.Method)]
	public class SuppressLogAttribute : Attribute
	{
		/// <summary>
		/// Stored but never read in this class.
		/// </summary>
		private readonly MessageCode Code;

		public SuppressLogAttribute(MessageCode messageCode)
		{
			Code = messageCode;
		}

		/// <summary>
		/// Private so a message code must always be given.
		/// </summary>
		private SuppressLogAttribute()
		{
		}
	}

}
