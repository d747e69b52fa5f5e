// Stands in for Siaqodb, the game's object database, which NuGet does not serve: only the field
// attributes that the stored entities carry; nothing here reads them.
using System;

namespace Sqo.Attributes
{
	[AttributeUsage(AttributeTargets.Field)]
	public class UniqueConstraintAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class IndexAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TextAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class MaxLengthAttribute : Attribute
	{
		public MaxLengthAttribute (int length)
		{
		}
	}
}
