/*
 * Marks a field with the key name JsonHelper reads first when deserializing.
 */
using System;

namespace Syranex.Core.JsonTools
{
	public class JsonAttribute : Attribute
	{
		public string name;

		public JsonAttribute(string name)
		{
			this.name = name;
		}
	}
}
