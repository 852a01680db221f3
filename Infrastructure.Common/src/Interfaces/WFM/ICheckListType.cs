/*
 * A named checklist whose questions appear both as Object ids and as QuestionType objects, with an
 * optional OrderTypeEnum, tags and a second id-and-object pair for OrderedQuestionType entries.
 * Creation, update and deletion are each recorded as a time plus an actor given both as a user id
 * string and as a WfmUserType, beside an OrgId and IsDeleted flag, all nullable.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ICheckListType
    {
        Object Id                                                { get; set; }
        String  Name                                              { get; set; }
        ICollection<Object> QuestionId                                 { get; set; }
        ICollection<QuestionType> Questions                          { get; set; }
        OrderTypeEnum? Order { get; set; }

        DateTimeOffset? CreatedAt                                 { get; set; }
        DateTimeOffset? UpdatedAt                                 { get; set; }
        DateTimeOffset? DeletedAt                                 { get; set; }
        Int32? OrgId                                         { get; set; }
        String  CreatedBy                                         { get; set; }
        WfmUserType CreatedUser                                       { get; set; }
        String  UpdatedBy                                         { get; set; }
        WfmUserType UpdatedUser                                       { get; set; }
        String  DeletedBy                                         { get; set; }
        WfmUserType DeletedUser                                       { get; set; }
        Boolean? IsDeleted                                        { get; set; }

        ICollection<String> Tags { get; set; }

        /// <summary>
        /// This pair is separate from QuestionId and Questions; nothing in this contract keeps the
        /// two pairs in step.
        /// </summary>
        ICollection<Object> OrderedQuestionIds { get; set; }
        ICollection<OrderedQuestionType> OrderedQuestions { get; set; }
    }
}
