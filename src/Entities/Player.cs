/*
 * Stored player profile keyed by the inherited id. It links to a user through UserId and holds
 * nickname, grade, gender, subject and tutorial ids.
 */
using Sqo;
using Syranex.Core.Entities.Enums;
using System.Collections.Generic;

namespace Syranex.Core.Entities
{
	public class Player : ADbObject
	{
		public string subtopicId;

		public string UserId;

		public string Nickname;
		
		public int Grade;

		public Gender.GenderType Gender;

		public Subject.SubjectType Subject;

		public List<TutorialIds.TutorialId> TutorialIds;

		public Player ()
		{
	
		}
	}
}
