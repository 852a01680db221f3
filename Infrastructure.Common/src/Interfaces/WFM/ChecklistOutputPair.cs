/*
 * Pairs one checklist question with the answers given to it. The question comes as a raw
 * question_id and as a typed QuestionType, and the answers are kept as a string collection so that
 * several can be held.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class ChecklistOutputPair : IChecklistOutputPair
    {
        [JsonProperty("question_id")]
        public object QuestionId { get; set; }

        [JsonProperty("actual_answer")]
        public ICollection<string> ActualAnswer { get; set; }

        public QuestionType Question { get; set; }
    }
}
