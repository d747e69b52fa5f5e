/*
 * Carries an email and a language as plain request fields.
 */
namespace Syranex.Core.Entities.DTO
{
	public class ResetPasswordDTO
	{
		public string email;
		public string language;

		public ResetPasswordDTO ()
		{
		}
	}
}
