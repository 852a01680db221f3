/*
 * Builds report text for a checklist question, its expected answers and options, and, when a
 * checklist pair is given, the actual answers.
 */
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Export
{
	public class QuestionTypeReport : IReportRecord
	{
		public QuestionTypeReport(string id, IQuestionType questionType = null, ChecklistOutputPair checklistOutputPair = null)
		{
			Id = id;
			IQuestionType required = questionType;

			if (checklistOutputPair != null)
			{
				// A checklist pair takes priority: its Question is used even when questionType was
				// also passed.
				required = checklistOutputPair.Question;
				if (checklistOutputPair.ActualAnswer != null)
				{
					foreach(string answer in checklistOutputPair.ActualAnswer)
					{
						// Each entry is followed by a newline, so ["A", "B"] gives "A\nB\n"; with
						// no entries, the property stays null.
						Actual += answer + "\n";
					}
				}
			}

			if (required != null)
			{
				Question = required.Question;
				if (required.ExpectedAns != null)
				{
					foreach (string expectedAnswer in required.ExpectedAns)
					{
						ExpectedAns += expectedAnswer + "\n";
					}
				}
				if (required.Options != null)
				{
					foreach (string option in required.Options)
					{
						Option += option + "\n";
					}
				}
				
			}
		}

		public string Id { get; set; }

		public string Question { get; set; }

		public string ExpectedAns { get; set; }

		public string Option { get; set; }

		public string Actual { get; set; }

	}
}
