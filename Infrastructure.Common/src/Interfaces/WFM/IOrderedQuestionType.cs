/*
 * Mirrors IOrderedMissionType for a question. QuestionId keys it, Question can carry it resolved,
 * and SerialNumber, MinTimes and MaxTimes hold its position and nullable lower and upper counts.
 * These are followed by the shared timestamp, organisation and audit fields.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IOrderedQuestionType
    {
        object Id { get; set; }
        object QuestionId { get; set; }
        QuestionType Question { get; set; }
        int? MinTimes { get; set; }
        int? MaxTimes { get; set; }
        int? SerialNumber { get; set; }
        System.DateTimeOffset? CreatedAt { get; set; }
        System.DateTimeOffset? UpdatedAt { get; set; }
        System.DateTimeOffset? DeletedAt { get; set; }
        int? OrgId { get; set; }
        string CreatedBy { get; set; }
       WfmUserType CreatedUser { get; set; }
        string UpdatedBy { get; set; }
        WfmUserType UpdatedUser { get; set; }
        string DeletedBy { get; set; }
        WfmUserType DeletedUser { get; set; }
        bool? IsDeleted { get; set; }
    }
}
