/*
 * Nested enum with default values: Boy is 0 and Girl is 1.
 */
namespace Syranex.Core.Entities.Enums
{
	public class Gender
	{
		public enum GenderType
		{
			Boy,
			Girl
		}
	}
}
