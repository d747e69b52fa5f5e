/*
 * Request fields pairing a player id with a subject, with no behavior.
 */
namespace Syranex.Core.Entities.DTO
{
    public class GetSubtopicStatisticDTO
    {
        public string playerId;
        public string subject;
    }
}
