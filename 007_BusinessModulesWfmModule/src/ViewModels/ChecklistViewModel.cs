using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// View model of a checklist (an ordered set of questions answered for a mission).
    /// </summary>
    public class ChecklistViewModel : BaseViewModel, ICheckListType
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
            CreatedAt = null;
            UpdatedAt = null;
            DeletedAt = null;
            OrgId = null;
            CreatedBy = null;
            CreatedUser = null;
            UpdatedBy = null;
            UpdatedUser = null;
            DeletedBy = null;
            DeletedUser = null;
            IsDeleted = false;
            Tags = new List<string>();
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

        private object _id;
        public object Id
        {
            get => _id;
            set
            {
                if (Equals(_id, value)) return;
                _id = value;
                OnPropertyChanged(() => Id);
            }
        }

        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                if (Equals(_name, value)) return;
                _name = value;
                OnPropertyChanged(() => Name);
            }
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

        private OrderTypeEnum? _order;
        public OrderTypeEnum? Order
        {
            get => _order;
            set
            {
                if (Equals(_order, value)) return;
                _order = value;
                OnPropertyChanged(() => Order);
            }
        }

        private DateTimeOffset? _createdAt;
        public DateTimeOffset? CreatedAt
        {
            get => _createdAt;
            set
            {
                if (Equals(_createdAt, value)) return;
                _createdAt = value;
                OnPropertyChanged(() => CreatedAt);
            }
        }

        private DateTimeOffset? _updatedAt;
        public DateTimeOffset? UpdatedAt
        {
            get => _updatedAt;
            set
            {
                if (Equals(_updatedAt, value)) return;
                _updatedAt = value;
                OnPropertyChanged(() => UpdatedAt);
            }
        }

        private DateTimeOffset? _deletedAt;
        public DateTimeOffset? DeletedAt
        {
            get => _deletedAt;
            set
            {
                if (Equals(_deletedAt, value)) return;
                _deletedAt = value;
                OnPropertyChanged(() => DeletedAt);
            }
        }

        private int? _orgId;
        public int? OrgId
        {
            get => _orgId;
            set
            {
                if (Equals(_orgId, value)) return;
                _orgId = value;
                OnPropertyChanged(() => OrgId);
            }
        }

        private string _createdBy;
        public string CreatedBy
        {
            get => _createdBy;
            set
            {
                if (Equals(_createdBy, value)) return;
                _createdBy = value;
                OnPropertyChanged(() => CreatedBy);
            }
        }

        private WfmUserType _createdUser;
        public WfmUserType CreatedUser
        {
            get => _createdUser;
            set
            {
                if (Equals(_createdUser, value)) return;
                _createdUser = value;
                OnPropertyChanged(() => CreatedUser);
            }
        }

        private string _updatedBy;
        public string UpdatedBy
        {
            get => _updatedBy;
            set
            {
                if (Equals(_updatedBy, value)) return;
                _updatedBy = value;
                OnPropertyChanged(() => UpdatedBy);
            }
        }

        private WfmUserType _updatedUser;
        public WfmUserType UpdatedUser
        {
            get => _updatedUser;
            set
            {
                if (Equals(_updatedUser, value)) return;
                _updatedUser = value;
                OnPropertyChanged(() => UpdatedUser);
            }
        }

        private string _deletedBy;
        public string DeletedBy
        {
            get => _deletedBy;
            set
            {
                if (Equals(_deletedBy, value)) return;
                _deletedBy = value;
                OnPropertyChanged(() => DeletedBy);
            }
        }

        private WfmUserType _deletedUser;
        public WfmUserType DeletedUser
        {
            get => _deletedUser;
            set
            {
                if (Equals(_deletedUser, value)) return;
                _deletedUser = value;
                OnPropertyChanged(() => DeletedUser);
            }
        }

        private bool? _isDeleted;
        public bool? IsDeleted
        {
            get => _isDeleted;
            set
            {
                if (Equals(_isDeleted, value)) return;
                _isDeleted = value;
                OnPropertyChanged(() => IsDeleted);
            }
        }

        private ICollection<string> _tags;
        public ICollection<string> Tags
        {
            get => _tags;
            set
            {
                if (Equals(_tags, value)) return;
                _tags = value;
                OnPropertyChanged(() => Tags);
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
