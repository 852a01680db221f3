/*
 * Holds one question as a bindable copy of an IQuestionType: its text, whether an answer is
 * required, its type, the allowed options and expected answers, tags, and audit and soft-delete
 * fields. The copying constructor takes each value from the source, but for a Yes/No question it
 * replaces the options with the localized Yes and No constants. The default constructor and a null
 * source go through Reset, which produces a Yes/No question with that same pair. Setters notify
 * through the base class only on a real change. Equals compares identity, text, flags and answer
 * lists, while the hash covers only the scalar part.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;
using Proxies.ProxyServices.WFM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// Question View Model
    /// </summary>
    public class QuestionViewModel : BaseViewModel, IQuestionType
    {
        #region Fields
        private object id;
        private string question;
        private bool? isRequired;
        private QuestionEnum? questionsType;
        private ICollection<string> options;
        private ICollection<string> expectedAns;
        private DateTimeOffset? createdAt;
        private DateTimeOffset? updatedAt;
        private DateTimeOffset? deletedAt;
        private int? orgId;
        private string createdBy;
        private WfmUserType createdUser;
        private string updatedBy;
        private WfmUserType updatedUser;
        private string deletedBy;
        private WfmUserType deletedUser;
        private bool? isDeleted;
        private ICollection<string> tags;
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public QuestionViewModel()
        {
            // A new instance starts as a Yes/No question with its two localized options, the same
            // state that Reset restores.
            Reset();
        }

        /// <summary>
        /// Argumented constructor
        /// </summary>
        /// <param name="source"></param>
        public QuestionViewModel(IQuestionType source)
        {
            // A null source yields a default instance instead of throwing, and the copy below is
            // skipped.
            if (source == null)
            {
                Reset();
                return;
            }

            Id = source.Id;
            Question = source.Question;
            IsRequired = source.IsRequired;
            QuestionsType = source.QuestionsType;

            // A Yes/No question always gets the localized Yes and No pair here, whatever
            // source.Options holds. A null QuestionsType is not equal to YesNo, so it takes the
            // else branch and copies the source's options.
            if (QuestionsType == QuestionEnum.YesNo)
            {
                Options = new ObservableCollection<string> { Constants.LocalizedYes, Constants.LocalizedNo };
            }
            else
            {
                // Copies into a new collection, and a null source list becomes empty, so Options,
                // ExpectedAns and Tags are never null after this constructor.
                Options = new ObservableCollection<string>(source.Options ?? new string[0]);
            }           

            ExpectedAns = new ObservableCollection<string>(source.ExpectedAns ?? new string[0]);
            OrgId = source.OrgId;
            // The created and updated stamps move to local time and keep their instant. DeletedAt
            // is copied with its source offset.
            CreatedAt = source.CreatedAt?.ToLocalTime();
            CreatedBy = source.CreatedBy;
            UpdatedBy = source.UpdatedBy;
            DeletedBy = source.DeletedBy;
            UpdatedAt = source.UpdatedAt?.ToLocalTime();
            DeletedAt = source.DeletedAt;
            IsDeleted = source.IsDeleted;
            CreatedUser = source.CreatedUser;
            UpdatedUser = source.UpdatedUser;
            DeletedUser = source.DeletedUser;
            Tags = new ObservableCollection<string>(source.Tags ?? new string[0]);
        }
        #endregion

        #region Methods
#pragma warning disable 108,114
        /// <summary>
        /// Reset the all property to defaults.
        /// </summary>
        public void Reset()
        {
            // Each property goes through its setter, so only values that actually change raise
            // notifications. Options is replaced along with QuestionsType so that the default
            // Yes/No type comes with its matching pair.
            Id = null;
            Question = string.Empty;
            // IsRequired and IsDeleted reset to false rather than null.
            IsRequired = false;
            QuestionsType = QuestionEnum.YesNo;
            Options = new ObservableCollection<string> { Constants.LocalizedYes, Constants.LocalizedNo };
            ExpectedAns = new ObservableCollection<string>();
            OrgId = null;
            CreatedAt = null;
            CreatedBy = null;
            UpdatedBy = null;
            DeletedBy = null;
            UpdatedAt = null;
            DeletedAt = null;
            IsDeleted = false;
            CreatedUser = null;
            UpdatedUser = null;
            DeletedUser = null;
            Tags = new ObservableCollection<string>();
        }
#pragma warning restore 108,114
        #endregion

        #region Properties
        /// <summary>
        /// Question Id
        /// </summary>
        public object Id
        {
            get
            {
                return id;
            }

            set
            {
                if (object.Equals(id, value)) return;
                id = value;
                OnPropertyChanged(() => Id);
            }
        }

        /// <summary>
        /// Get and Set Question
        /// </summary> 
        public string Question
        {
            get
            {
                return question;
            }

            set
            {
                // Ordinal comparison: text that differs only in case counts as a change, and null
                // against null counts as equal.
                if (string.Equals(this.question, value, StringComparison.Ordinal)) return;
                question = value;
                OnPropertyChanged(() => Question);
            }
        }

        /// <summary>
        /// Get and Set the IsRequired
        /// </summary> 
        public bool? IsRequired
        {
            get
            {
                return isRequired;
            }

            set
            {
                if (object.Equals(IsRequired, value)) return;
                isRequired = value;
                OnPropertyChanged(() => IsRequired);
            }
        }

        /// <summary>
        /// Get and Set the QuestionType
        /// </summary> 
        public QuestionEnum? QuestionsType
        {
            get
            {
                return questionsType;
            }

            set
            {
                // Changing the type only stores it and notifies. Options keeps what it held, so
                // switching to or from Yes/No does not rebuild the option list; only the
                // constructor and Reset apply the Yes/No pair.
                if (object.Equals(QuestionsType, value)) return;
                questionsType = value;
                OnPropertyChanged(() => QuestionsType);
            }
        }

        /// <summary>
        /// Get and Set the Options
        /// </summary> 
        public ICollection<string> Options
        {
            get
            {
                return options;
            }

            set
            {
                // For List and ObservableCollection this is a reference comparison. Assigning the
                // same instance is ignored, a new collection with the same items still notifies,
                // and edits inside the collection bypass this setter.
                if (object.Equals(this.Options, value)) return;
                options = value;
                OnPropertyChanged(() => Options);
            }
        }

        /// <summary>
        /// Get and Set the ExpectedAns
        /// </summary> 
        public ICollection<string> ExpectedAns
        {
            get
            {
                return expectedAns;
            }

            set
            {
                if (object.Equals(this.ExpectedAns, value)) return;
                expectedAns = value;
                OnPropertyChanged(() => ExpectedAns);
            }
        }

        /// <summary>
        /// Question CreatedAt
        /// </summary>
        public DateTimeOffset? CreatedAt
        {
            get
            {
                return createdAt;
            }

            set
            {
                if (object.Equals(CreatedAt, value)) return;
                createdAt = value;
                OnPropertyChanged(() => CreatedAt);
            }
        }

        /// <summary>
        /// Question UpdatedAt
        /// </summary>
        public DateTimeOffset? UpdatedAt
        {
            get
            {
                return updatedAt;
            }

            set
            {
                if (object.Equals(UpdatedAt, value)) return;
                updatedAt = value;
                OnPropertyChanged(() => UpdatedAt);
            }
        }

        /// <summary>
        /// Question DeletedAt
        /// </summary>
        public DateTimeOffset? DeletedAt
        {
            get
            {
                return deletedAt;
            }

            set
            {
                if (object.Equals(DeletedAt, value)) return;
                deletedAt = value;
                OnPropertyChanged(() => DeletedAt);
            }
        }

        /// <summary>
        /// OrgId
        /// </summary>
        public int? OrgId
        {
            get
            {
                return orgId;
            }

            set
            {
                if (object.Equals(OrgId, value)) return;
                orgId = value;
                OnPropertyChanged(() => OrgId);
            }
        }

        /// <summary>
        /// CreatedBy
        /// </summary>
        public string CreatedBy
        {
            get
            {
                return createdBy;
            }

            set
            {
                if (string.Equals(this.createdBy, value, StringComparison.Ordinal)) return;
                createdBy = value;
                OnPropertyChanged(() => CreatedBy);
            }
        }

        /// <summary>
        /// Gets or sets CreatedUser
        /// </summary>
        public WfmUserType CreatedUser
        {
            get
            {
                return createdUser;
            }

            set
            {
                if (object.Equals(createdUser, value)) return;
                createdUser = value;
                OnPropertyChanged(() => CreatedUser);
            }
        }

        /// <summary>
        /// UpdatedBy
        /// </summary>
        public string UpdatedBy
        {
            get
            {
                return updatedBy;
            }

            set
            {
                if (string.Equals(this.updatedBy, value, StringComparison.Ordinal)) return;
                updatedBy = value;
                OnPropertyChanged(() => UpdatedBy);
            }
        }

        /// <summary>
        /// Gets or sets UpdatedUser
        /// </summary>
        public WfmUserType UpdatedUser
        {
            get
            {
                return updatedUser;
            }

            set
            {
                if (object.Equals(updatedUser, value)) return;
                updatedUser = value;
                OnPropertyChanged(() => UpdatedUser);
            }
        }

        /// <summary>
        /// DeletedBy
        /// </summary>
        public string DeletedBy
        {
            get
            {
                return deletedBy;
            }

            set
            {
                if (string.Equals(this.deletedBy, value, StringComparison.Ordinal)) return;
                deletedBy = value;
                OnPropertyChanged(() => DeletedBy);
            }
        }

        /// <summary>
        /// Gets or sets DeletedUser
        /// </summary>
        public WfmUserType DeletedUser
        {
            get
            {
                return deletedUser;
            }

            set
            {
                if (object.Equals(deletedUser, value)) return;
                deletedUser = value;
                OnPropertyChanged(() => DeletedUser);
            }
        }

        /// <summary>
        /// IsDeleted
        /// </summary>
        public bool? IsDeleted
        {
            get
            {
                return isDeleted;
            }

            set
            {
                if (object.Equals(IsDeleted, value)) return;
                isDeleted = value;
                OnPropertyChanged(() => IsDeleted);
            }
        }


        /// <summary>
        /// Question Tags
        /// </summary>
        public ICollection<string> Tags
        {
            get
            {
                return tags;
            }

            set
            {
                if (object.Equals(this.Tags, value)) return;
                tags = value;
                OnPropertyChanged(() => Tags);
            }
        }
        #endregion

        #region overrides
        /// <summary>
        /// Compare two question
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj is QuestionViewModel value)
            {
                // With no Id, two questions match only if both lack an Id and the base-class
                // equality also holds.
                if (Id == null) return value.Id == null && base.Equals(obj);

                // All four scalar values must match: Id, question text, IsRequired and
                // QuestionsType. The text comparison here is ordinal and case-sensitive. Tags and
                // the audit fields never take part in equality.
                var equal = Id.Equals(value.Id) && string.Equals(Question, value.Question) && IsRequired == value.IsRequired
                    && QuestionsType == value.QuestionsType;

                // The answer lists are compared only when both sides have ExpectedAns; if either
                // is null, the result rests on the scalar part alone. SequenceEqual is
                // order-sensitive, so ["A","B"] against ["B","A"] is not equal.
                if (equal && ExpectedAns != null && value.ExpectedAns != null)
                {
                    equal = ExpectedAns.SequenceEqual(value.ExpectedAns);

                    // Options are skipped for Yes/No questions, whose options come from the
                    // localized constants. For example, two Yes/No questions with the same Id,
                    // text, flag and expected answers but different Options still count as equal.
                    // For any other type, Options are compared in order, which relies on Options
                    // being non-null on both sides, as the constructors and Reset leave it.
                    if (equal && QuestionsType != QuestionEnum.YesNo)
                    {
                        equal = Options.SequenceEqual(value.Options);
                    }
                        
                }
                return equal;
            }

            // Objects of any other type are left to the base-class equality.
            return base.Equals(obj);
        }

        /// <summary>
        /// Gets the has code of value object.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashes the four scalar fields that Equals checks first. The lists are left out,
            // which keeps equal instances on equal hashes, since the lists can only add
            // differences. A null Id or Question adds 0, and a null IsRequired or QuestionsType
            // hashes to 0. Changing any of the four while the instance sits in a hash set leaves
            // it filed under its old hash.
            return ((((unchecked(0 * 397) ^ (Id != null ? Id.GetHashCode() : 0)) * 397) ^ (Question != null ? Question.GetHashCode() : 0)) * 397
                ^ IsRequired.GetHashCode()) * 397 ^ QuestionsType.GetHashCode();
        }
        #endregion
    }
}
