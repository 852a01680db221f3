using CommonServiceLocator;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// View model of a checklist (an ordered set of questions answered for a mission).
    /// </summary>
    public class ChecklistViewModel : WfmOrderedListViewModel, ICheckListType
    {
        public ChecklistViewModel()
        {
            Reset();
        }

        /// <summary>
        /// Copies the source; the id and tag lists are copied into new lists, so editing this
        /// copy leaves the source as it was. A null source gives the defaults.
        /// </summary>
        public ChecklistViewModel(ICheckListType source)
        {
            if (source == null)
            {
                Reset();
                return;
            }
            Id = source.Id;
            Name = source.Name;
            QuestionId = new List<object>(source.QuestionId ?? new object[0]);
            Questions = new List<QuestionType>(source.Questions ?? new QuestionType[0]);
            Order = source.Order;
            CreatedAt = source.CreatedAt?.ToLocalTime();
            UpdatedAt = source.UpdatedAt?.ToLocalTime();
            DeletedAt = source.DeletedAt;
            OrgId = source.OrgId;
            CreatedBy = source.CreatedBy;
            CreatedUser = source.CreatedUser;
            UpdatedBy = source.UpdatedBy;
            UpdatedUser = source.UpdatedUser;
            DeletedBy = source.DeletedBy;
            DeletedUser = source.DeletedUser;
            IsDeleted = source.IsDeleted;
            Tags = new List<string>(source.Tags ?? new string[0]);
            OrderedQuestionIds = new List<object>(source.OrderedQuestionIds ?? new object[0]);
            OrderedQuestions = new List<OrderedQuestionType>(source.OrderedQuestions ?? new OrderedQuestionType[0]);
        }

        /// <summary>
        /// Clears every field for a new, unsaved entry: empty lists, free order.
        /// </summary>
        public void Reset()
        {
            Id = null;
            Name = string.Empty;
            QuestionId = new List<object>();
            Questions = new List<QuestionType>();
            Order = OrderTypeEnum.Free;
            ResetAudit();
            OrderedQuestionIds = new List<object>();
            OrderedQuestions = new List<OrderedQuestionType>();
        }

        /// <summary>
        /// Stores the ordered entry on the server and links it to this checklist: the entry gets
        /// the server's id, its id is appended to OrderedQuestionIds and its question to QuestionId.
        /// </summary>
        public async Task AddOrderdQuestionAsync(OrderedQuestionViewModel orderedQuestion)
        {
            IOrderedQuestionType added = await ServiceLocator.Current.GetInstance<IWfmProxyService>().AddOrderQuestionType(orderedQuestion);
            if (added == null) return;
            orderedQuestion.Id = added.Id;
            OrderedQuestionIds.Add(added.Id);
            if (!QuestionId.Contains(orderedQuestion.QuestionId)) QuestionId.Add(orderedQuestion.QuestionId);
        }

        private ICollection<object> _questionId;
        public ICollection<object> QuestionId
        {
            get => _questionId;
            set
            {
                if (Equals(_questionId, value)) return;
                _questionId = value;
                OnPropertyChanged(() => QuestionId);
            }
        }

        private ICollection<QuestionType> _questions;
        public ICollection<QuestionType> Questions
        {
            get => _questions;
            set
            {
                if (Equals(_questions, value)) return;
                _questions = value;
                OnPropertyChanged(() => Questions);
            }
        }

        private ICollection<object> _orderedQuestionIds;
        public ICollection<object> OrderedQuestionIds
        {
            get => _orderedQuestionIds;
            set
            {
                if (Equals(_orderedQuestionIds, value)) return;
                _orderedQuestionIds = value;
                OnPropertyChanged(() => OrderedQuestionIds);
            }
        }

        private ICollection<OrderedQuestionType> _orderedQuestions;
        public ICollection<OrderedQuestionType> OrderedQuestions
        {
            get => _orderedQuestions;
            set
            {
                if (Equals(_orderedQuestions, value)) return;
                _orderedQuestions = value;
                OnPropertyChanged(() => OrderedQuestions);
            }
        }
    }
}
