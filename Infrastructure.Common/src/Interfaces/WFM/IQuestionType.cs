/*
 * Describes one question: its text, whether an answer is required, a nullable kind, option and
 * expected-answer lists, tags, and the shared audit fields.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IQuestionType
    {
        object Id { get; set; }
        string Question { get; set; }
        bool? IsRequired { get; set; }
        /// <summary>
        /// QuestionsType is a nullable enum, so a question may have no kind set; code that switches
        /// on it needs a null branch.
        /// </summary>
        QuestionEnum? QuestionsType { get; set; }
        /// <summary>
        /// Options and ExpectedAns are separate collections; nothing here requires each expected
        /// answer to appear among the options.
        /// </summary>
        System.Collections.Generic.ICollection<string> Options { get; set; }
        System.Collections.Generic.ICollection<string> ExpectedAns { get; set; }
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
        System.Collections.Generic.ICollection<string> Tags { get; set; }
    }
}
