/*
 * Base for stored entities, giving each one a string id under a unique constraint.
 */
using Sqo;
using Sqo.Attributes;

namespace Syranex.Core.Entities
{
	public abstract class ADbObject
	{
		[UniqueConstraint]
		public string id;

		protected ADbObject ()
		{
		}
	}
}
