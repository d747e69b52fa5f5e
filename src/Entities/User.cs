/*
 * Stored account with a uniquely constrained email, a password, a language and a registration
 * status.
 */
using Sqo.Attributes;

namespace Syranex.Core.Entities
{
	public class User : ADbObject
	{
		[UniqueConstraint]
		public string Email;

		public string Password;

		public string Language;

		public RegistrationStatus anonymous;


        public enum RegistrationStatus
		{
			Registered,
            SkippedRegistration
		}
	}
}
