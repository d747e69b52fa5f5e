/*
 * Nested enum with default values: Math is 0 and Programming is 1.
 */
namespace Syranex.Core.Entities.Enums
{
	public class Subject
	{
		public enum SubjectType
		{
			Math,
			Programming
		}
	}
}
