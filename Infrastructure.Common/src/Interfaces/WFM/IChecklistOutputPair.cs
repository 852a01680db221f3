/*
 * One answered checklist question: the question id, the given answers as strings, and the
 * QuestionType object.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IChecklistOutputPair
    {
        Object QuestionId { get; set; }
        ICollection<String> ActualAnswer { get; set; }
        QuestionType Question { get; set; }
    }
}
