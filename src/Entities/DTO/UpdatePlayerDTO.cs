namespace Syranex.Core.Entities.DTO
{
	/// <summary>
	/// Request body for creating or updating a player; every field is optional text apart from
	/// grade.
	/// </summary>
	public class UpdatePlayerDTO
	{
		public string username;

		public string userId;

		public string playerId;

		public string gender;
		
		public int grade;

		public string language;

		public string subject;

		public string mobileVersion; // app version e.g. "iOS 1.0.8"

		public string deviceId;

		public string token;
		
		public string defaultSubtopicId;

		public string game;

		public string timeZone;

		public string deviceModel; // model name of device e.g. iphone 7 or iphone 7 plus
	}
}
