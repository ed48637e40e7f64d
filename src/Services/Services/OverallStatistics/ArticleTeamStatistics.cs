/*
 * Adds the team's id, name and colour to article statistics; on the wire these elements follow all
 * inherited BaseOrderStatistics members.
 */
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OverallStatistics
{
    /// <summary>
    /// Article statistics of one team.
    /// </summary>
    [DataContract(Name = "ArticleTeamStatistics", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ArticleTeamStatistics : BaseOrderStatistics
    {
        protected ArticleTeamStatistics() : base() { }

        /// <summary>
        /// All three share Order 1, so the serializer sorts them by name among themselves.
        /// </summary>
        [DataMember(Order = 1)]
        public int Team_Id { get; protected set; }

        [DataMember(Order = 1)]
        public string TeamName { get; protected set; }

        [DataMember(Order = 1)]
        public string TeamColor { get; protected set; }
    }
}
