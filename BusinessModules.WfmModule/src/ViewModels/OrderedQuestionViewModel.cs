/*
 * Holds one question's position within a checklist as a bindable record that also implements
 * IOrderedQuestionType. Each property setter compares the new value with the stored one and raises
 * a change notice only when they differ. The constructor that takes a source first resolves the
 * data service, then copies the record fields and blocks on a lookup that loads the full question
 * model by QuestionId. Reset clears the record fields through the same setters. Equality is
 * decided by QuestionId, SerialNumber, MinTimes and MaxTimes, while the hash is built from Id,
 * SerialNumber, MinTimes and MaxTimes.
 */
using System;
using System.Threading;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;
using BusinessModules.WfmModule.Services;
using CommonServiceLocator;

namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// Screen-side model of a question's place in a checklist. Building it from a source also loads
    /// the full question model for display.
    /// </summary>
    public class OrderedQuestionViewModel : BaseViewModel, IOrderedQuestionType
    {
        /// <summary>
        /// The data service is resolved only by the constructor that takes a source. With the
        /// parameterless constructor it stays null until it is assigned.
        /// </summary>
        WfmDataProviderService wfmData;

        /// <summary>
        /// Exposes the service that the source constructor uses for the question lookup. Assigning
        /// a different service after construction does not reload QuestionVM, because only the
        /// constructor performs that lookup.
        /// </summary>
        public WfmDataProviderService WfmData
        {
            get
            {
                return wfmData;

            }
            set
            {
                // object.Equals checks reference identity first, so assigning the same service
                // instance again returns here without a notice.
                if (object.Equals(wfmData, value))
                {
                    return;
                }
                wfmData = value;
                OnPropertyChanged(nr.WfmData);
            }
        }

        #region constructor

        public OrderedQuestionViewModel()
        {
            // Every backing field already holds null here, so each setter in Reset sees an equal
            // value and returns early. Building an instance this way raises no change notices and
            // leaves WfmData null.
            Reset();
        }
        /// <summary>
        /// Builds the model from any IOrderedQuestionType by copying its record fields and loading
        /// the matching question model. The order of steps matters, because the lookup reads
        /// QuestionId, which is assigned just before it.
        /// </summary>
        public OrderedQuestionViewModel(IOrderedQuestionType source)
        {
            // The service has to be resolved before the question lookup below, which calls it. It
            // is resolved even when the source is null.
            WfmData = ServiceLocator.Current.GetInstance<WfmDataProviderService>();

            // With a null source the service is still assigned, but no lookup runs and QuestionVM
            // stays null, since Reset does not touch it.
            if (source == null)
            {
                Reset();
            }
            else
            {
                Id = source.Id;
                // The lookup below passes this property rather than source.QuestionId. If this
                // line moved after the lookup, the query would use the previous value, which is
                // null on a new instance.
                QuestionId = source.QuestionId;

                // The question object carried by the source is kept as well as the model loaded
                // below, so the two can differ.
                Question = source.Question;
                
                // Наливаем данные вопроса по его QuestionId
                QuestionVM = WfmData.GetQuestionByDocumentId(QuestionId, CancellationToken.None).Result;
                
                // Checklist, MinTimes, MaxTimes and CreatedUser are not copied from the source and
                // keep their defaults.
                SerialNumber = source.SerialNumber;

                // The three timestamps are copied exactly as the source holds them, with no
                // conversion to local time.
                CreatedAt = source.CreatedAt;
                UpdatedAt = source.UpdatedAt;
                DeletedAt = source.DeletedAt;
                OrgId = source.OrgId;
                CreatedBy = source.CreatedBy;
                UpdatedBy = source.UpdatedBy;
                // The updated and deleted user objects are copied alongside their name strings, so
                // each pair matches the source at the moment of construction.
                UpdatedUser = source.UpdatedUser;
                DeletedBy = source.DeletedBy;
                DeletedUser = source.DeletedUser;
                IsDeleted = source.IsDeleted;
            }
        }
        /// <summary>
        /// Clears the record fields and raises a notice for each one that changes. WfmData,
        /// QuestionVM, MinTimes, MaxTimes and CreatedUser are left as they are.
        /// </summary>
        public void Reset()
        {
            // On a filled instance, each non-null field raises one notice as it is cleared. Fields
            // that are already null raise none.
            Id = null;
            QuestionId = null;
            Question = null;
            // Checklist is cleared here even though the source constructor never assigns it, so it
            // can only hold a value that was set through its property after construction.
            Checklist = null;
            SerialNumber = null;
            CreatedAt = null;
            UpdatedAt = null;
            DeletedAt = null;
            OrgId = null;
            CreatedBy = null;
            UpdatedBy = null;
            UpdatedUser = null;
            DeletedBy = null;
            DeletedUser = null;
            IsDeleted = null;
        }

        #endregion
        #region Properties
        /// <summary>
        /// The static object.Equals calls the stored value's own Equals. Two boxed ints of 5 count
        /// as equal and raise no notice, while an int 5 and a long 5 differ and do raise one.
        /// </summary>
        public object Id
        {
            get { return id; }
            set
            {
                if (Equals(id, value))
                {
                    return;
                }
                id = value;
                OnPropertyChanged(nr.Id);
            }
        }
        /// <summary>
        /// QuestionId is the key for the question lookup in the source constructor and one of the
        /// four values that decide equality. Changing it later does not reload QuestionVM.
        /// </summary>
        public object QuestionId
        {
            get { return questionId; }
            set
            {
                if (Equals(questionId, value))
                {
                    return;
                }
                questionId = value;
                OnPropertyChanged(nr.QuestionId);
            }
        }
        /// <summary>
        /// The early return relies on QuestionType's own equality. Replacing the value with an
        /// object that compares equal keeps the old reference and raises no notice.
        /// </summary>
        public QuestionType Question
        {
            get { return question; }
            set
            {
                if (Equals(question, value))
                {
                    return;
                }
                question = value;
                OnPropertyChanged(nr.Question);
            }
        }

        /// <summary>
        /// QuestionVM is filled only by the constructor's lookup with whatever the service returns.
        /// Nothing in this class refreshes it later.
        /// </summary>
        public QuestionViewModel QuestionVM
        {
            get
            {
                return questionVM;
            }
            set
            {
                if (Equals(questionVM, value))
                {
                    return;
                }
                questionVM = value;
                OnPropertyChanged(nr.QuestionVM);
            }
        }

        /// <summary>
        /// Neither constructor nor Reset sets MinTimes or MaxTimes, so both start null and change
        /// only through their setters. Both take part in Equals and in the hash.
        /// </summary>
        public int? MinTimes
        {
            get
            {
                return minTimes;
            }
            set
            {
                if (Nullable.Equals(MinTimes, value))
                {
                    return;
                }
                minTimes = value;
                OnPropertyChanged(nr.MinTimes);
            }
        }
        /// <summary>
        /// Nullable.Equals treats null and 0 as different values, so moving MaxTimes from null to 0
        /// raises a notice.
        /// </summary>
        public int? MaxTimes
        {
            get
            {
                return maxTimes;
            }
            set
            {
                if (Nullable.Equals(MaxTimes, value))
                {
                    return;
                }
                maxTimes = value;
                OnPropertyChanged(nr.MaxTimes);
            }
        }
        public CheckListType Checklist
        {
            get { return checklist; }
            set
            {
                if (Equals(checklist, value))
                {
                    return;
                }
                checklist = value;
                OnPropertyChanged(nr.Checklist);
            }
        }

        /// <summary>
        /// SerialNumber is part of both Equals and the hash, so two entries for the same question
        /// with different SerialNumber values are not equal.
        /// </summary>
        public int? SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                if (Nullable.Equals(SerialNumber, value))
                {
                    return;
                }
                serialNumber = value;
                OnPropertyChanged(nr.SerialNumber);
            }
        }
        /// <summary>
        /// DateTimeOffset equality compares the instant. The same moment given with a different
        /// offset counts as equal, raises no notice and keeps the stored offset.
        /// </summary>
        public DateTimeOffset? CreatedAt
        {
            get
            {
                return createdAt;
            }
            set
            {
                if (Nullable.Equals(CreatedAt, value))
                {
                    return;
                }
                createdAt = value;
                OnPropertyChanged(nr.CreatedAt);
            }
        }
        public DateTimeOffset? UpdatedAt
        {
            get
            {
                return updatedAt;
            }
            set
            {
                if (Nullable.Equals(UpdatedAt, value))
                {
                    return;
                }
                updatedAt = value;
                OnPropertyChanged(nr.UpdatedAt);
            }
        }
        public DateTimeOffset? DeletedAt
        {
            get
            {
                return deletedAt;
            }
            set
            {
                if (Nullable.Equals(DeletedAt, value))
                {
                    return;
                }
                deletedAt = value;
                OnPropertyChanged(nr.DeletedAt);
            }
        }

        public int? OrgId
        {
            get
            {
                return orgId;
            }
            set
            {
                if (Nullable.Equals(OrgId, value))
                {
                    return;
                }
                orgId = value;
                OnPropertyChanged(nr.OrgId);
            }
        }

        /// <summary>
        /// The comparison is ordinal, so a change in letter case alone raises a notice. Null and an
        /// empty string also count as different values.
        /// </summary>
        public string CreatedBy
        {
            get { return createdBy; }
            set
            {
                if (string.Equals(createdBy, value, StringComparison.Ordinal))
                {
                    return;
                }
                createdBy = value;
                OnPropertyChanged(nr.CreatedBy);
            }
        }
        public WfmUserType CreatedUser
        {
            get { return createdUser; }
            set
            {
                if (Equals(createdUser, value))
                {
                    return;
                }
                createdUser = value;
                OnPropertyChanged(nr.CreatedUser);
            }
        }

        public string UpdatedBy
        {
            get { return updatedBy; }
            set
            {
                if (string.Equals(updatedBy, value, StringComparison.Ordinal))
                {
                    return;
                }
                updatedBy = value;
                OnPropertyChanged(nr.UpdatedBy);
            }
        }
        public WfmUserType UpdatedUser
        {
            get { return updatedUser; }
            set
            {
                if (Equals(updatedUser, value))
                {
                    return;
                }
                updatedUser = value;
                OnPropertyChanged(nr.UpdatedUser);
            }
        }

        public string DeletedBy
        {
            get { return deletedBy; }
            set
            {
                if (string.Equals(deletedBy, value, StringComparison.Ordinal))
                {
                    return;
                }
                deletedBy = value;
                OnPropertyChanged(nr.DeletedBy);
            }
        }
        public WfmUserType DeletedUser
        {
            get { return deletedUser; }
            set
            {
                if (Equals(deletedUser, value))
                {
                    return;
                }
                deletedUser = value;
                OnPropertyChanged(nr.DeletedUser);
            }
        }
        /// <summary>
        /// Null and false are distinct here, so going from unset to false raises a notice.
        /// </summary>
        public bool? IsDeleted
        {
            get
            {
                return isDeleted;
            }
            set
            {
                if (Nullable.Equals(IsDeleted, value))
                {
                    return;
                }
                isDeleted = value;
                OnPropertyChanged(nr.IsDeleted);
            }
        }

        #endregion
        #region internal fields

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1600 // Elements should be documented
        /// <summary>
        /// The getters return these fields directly, and the setters write them only after their
        /// equality check. Writing a field here instead of through its property skips the change
        /// notice.
        /// </summary>
        object id;
        object questionId;
        QuestionType question;
        QuestionViewModel questionVM;
        int? minTimes;
        int? maxTimes;
        CheckListType checklist;
        int? serialNumber;
        DateTimeOffset? createdAt;
        DateTimeOffset? updatedAt;
        DateTimeOffset? deletedAt;
        int? orgId;
        string createdBy;
        WfmUserType createdUser;
        string updatedBy;
        WfmUserType updatedUser;
        string deletedBy;
        WfmUserType deletedUser;
        bool? isDeleted;

        #endregion

        /// <summary>
        /// Two entries are equal when QuestionId, SerialNumber, MinTimes and MaxTimes all match. Id
        /// is not part of this comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The pattern match fails for null and for any other type, and those cases go to the
            // base rule below.
            if (obj is OrderedQuestionViewModel other)
            {
                // object.Equals boxes the nullable values, so two nulls count as equal and a null
                // never equals a value.
                var sameQuestion = object.Equals(QuestionId, other.QuestionId);
                var sameSerialNumber = object.Equals(SerialNumber, other.SerialNumber);
                var sameMinTimes = object.Equals(MinTimes, other.MinTimes);
                var sameMaxTimes = object.Equals(MaxTimes, other.MaxTimes);
                // All four values must match. For example, two entries with QuestionId 7,
                // SerialNumber 2 and no MinTimes or MaxTimes are equal even when their Ids differ.
                return sameQuestion && sameSerialNumber && sameMinTimes && sameMaxTimes;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Folds the hashes of Id, SerialNumber, MinTimes and MaxTimes with the multiplier 397. A
        /// missing value adds 0. For example, with an Id hash of 1 and the other values null, the
        /// result is 1 * 397 * 397 * 397 = 62570773.
        /// </summary>
        public override int GetHashCode() =>
            ((
            (
            (unchecked(0 * 397) ^ (Id != null ? Id.GetHashCode() : 0)) * 397 ^
            (SerialNumber.HasValue ? SerialNumber.GetHashCode() : 0)) * 397 ^
            (MinTimes.HasValue ? MinTimes.GetHashCode() : 0)) * 397 ^
            (MaxTimes.HasValue ? MaxTimes.GetHashCode() : 0));

#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
#pragma warning restore SA1300 // Element should begin with upper-case letter
#pragma warning restore SA1600 // Elements should be documented
    }
}
