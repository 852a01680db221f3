/*
 * Holds one daily user checklist record as bindable properties, where each setter raises a change
 * notification only when the new value differs from the stored one. The default constructor, or a
 * null source, leaves the object in the state Reset sets up. Otherwise the copy constructor takes
 * each value from another IDailyUserChecklistType, copies the two collections into new
 * ObservableCollection instances, trims leading whitespace in multi-entry string answers through
 * TemporaryFix, and converts CreatedAt and UpdatedAt to local time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;

namespace BusinessModules.WfmModule.ViewModels
{
    public class DailyUserChecklistViewModel : BaseViewModel, IDailyUserChecklistType
    {
        private object _id;
        private string _userId;
        private WfmUserType _user;
        private object _userMissionId;
        private UserMissionType _userMission;
        /// <summary>
        /// Both collections start out non-null so that Reset, which clears them in place, can run
        /// from the default constructor.
        /// </summary>
        private ICollection<ChecklistOutputPair> _checklistAnswer = new ObservableCollection<ChecklistOutputPair>();
        private object _checklistId;
        private int? _checklistProgressValue;
        private object _attemptDate;
        private ICollection<QuestionType> _question = new ObservableCollection<QuestionType>();
        DateTimeOffset? _createdAt;
        DateTimeOffset? _updatedAt;
        DateTimeOffset? _deletedAt;
        int? _orgId;
        string _createdBy;
        private WfmUserType _createdUser;
        string _updatedBy;
        private WfmUserType _updatedUser;
        string _deletedBy;
        private WfmUserType _deletedUser;
        bool? _isDeleted;
        private string _submittedBy;

        public DailyUserChecklistViewModel()
        {
            Reset();
        }

        /// <summary>
        /// A null source gives the same state as the default constructor.
        /// </summary>
        public DailyUserChecklistViewModel(IDailyUserChecklistType source)
        {
            if (source == null)
            {
                Reset();
                return;
            }

            Id = source.Id;
            UserId = source.UserId;
            UserMissionId = source.UserMissionId;
            UserMission = source.UserMission;
            // The answers are copied into a new collection, so adding or removing items here
            // leaves the source's list unchanged; a null source list becomes an empty collection.
            ChecklistAnswer = new ObservableCollection<ChecklistOutputPair>(source.ChecklistAnswer ?? new List<ChecklistOutputPair>());
            // This must run after ChecklistAnswer is assigned, because it walks that collection.
            TemporaryFix();
            AttemptDate = source.AttemptDate;
            Question = new ObservableCollection<QuestionType>(source.Question ?? new List<QuestionType>());
            // ToLocalTime keeps the same instant and only moves it to this machine's offset; null
            // stays null.
            CreatedAt = source.CreatedAt?.ToLocalTime();
            OrgId = source.OrgId;
            CreatedBy = source.CreatedBy;
            UpdatedBy = source.UpdatedBy;
            DeletedBy = source.DeletedBy;
            CreatedAt = source.CreatedAt?.ToLocalTime();
            UpdatedAt = source.UpdatedAt?.ToLocalTime();
            // Unlike CreatedAt and UpdatedAt, DeletedAt keeps the offset it arrived with.
            DeletedAt = source.DeletedAt;
            IsDeleted = source.IsDeleted;
            User = source.User;
            CreatedUser = source.CreatedUser;
            UpdatedUser = source.UpdatedUser;
            DeletedUser = source.DeletedUser;
            ChecklistProgressValue = source.ChecklistProgressValue;
            ChecklistId = source.ChecklistId;
            SubmittedBy = source.SubmittedBy;
        }

        /// <summary>
        /// Walks every answer pair and edits its string-list answer in place instead of replacing
        /// it. Answers of any other type are skipped.
        /// </summary>
        private void TemporaryFix()
        {
            foreach (ChecklistOutputPair pair in ChecklistAnswer)
            {
                // Only lists with more than one entry are trimmed. For example, ["a", " b"]
                // becomes ["a", "b"], while the single-entry list [" a"] is left as it is. Every
                // element of a trimmed list must be non-null, because TrimStart is called on each
                // one.
                if (pair.ActualAnswer is List<string> answer && answer.Count > 1)
                {
                    for (int i = 0; i < answer.Count; i++)
                    {
                        answer[i] = answer[i].TrimStart();
                    }
                }
            }
        }

        /// <summary>
        /// Puts the object back to an empty state and raises a notification for each property whose
        /// value actually changes. UserId becomes an empty string rather than null, and IsDeleted
        /// becomes false rather than null.
        /// </summary>
        public void Reset()
        {
            Id = null;
            UserId = string.Empty;
            UserMissionId = null;
            UserMission = null;
            // Clearing the existing instances, rather than assigning new ones, means views bound
            // to these collections see the items removed through the collections' own change
            // events. Both collection properties must be non-null here.
            ChecklistAnswer.Clear();
            AttemptDate = null;
            Question.Clear();
            CreatedAt = null;
            OrgId = null;
            CreatedBy = null;
            UpdatedBy = null;
            DeletedBy = null;
            CreatedAt = null;
            UpdatedAt = null;
            DeletedAt = null;
            IsDeleted = false;
            User = null;
            UpdatedUser = null;
            DeletedUser = null;
            ChecklistProgressValue = null;
            ChecklistId = null;
            SubmittedBy = null;
        }

        public object Id
        {
            get { return _id; }
            set
            {
                // Static Equals compares boxed values through their own Equals. A boxed int 5 and
                // another boxed int 5 are equal, so no notification is raised, but a boxed int 5
                // and a boxed long 5 are not equal.
                if (Equals(_id, value)) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public string UserId
        {
            get { return _userId; }
            set
            {
                // The comparison is ordinal and case-sensitive, so "Bob" replacing "bob" raises a
                // notification, while null replacing null does not.
                if (string.Equals(_userId, value)) return;
                _userId = value;
                OnPropertyChanged(nameof(UserId));
            }
        }

        public WfmUserType User
        {
            get { return _user; }
            set
            {
                if (Equals(_user, value)) return;
                _user = value;
                OnPropertyChanged(nameof(User));
            }
        }

        public object UserMissionId
        {
            get { return _userMissionId; }
            set
            {
                if (Equals(_userMissionId, value)) return;
                _userMissionId = value;
                OnPropertyChanged(nameof(UserMissionId));
            }
        }

        public UserMissionType UserMission
        {
            get { return _userMission; }
            set
            {
                if (Equals(_userMission, value)) return;
                _userMission = value;
                OnPropertyChanged(nameof(UserMission));
            }
        }

        public ICollection<ChecklistOutputPair> ChecklistAnswer
        {
            get { return _checklistAnswer; }
            set
            {
                // ObservableCollection compares by reference, so assigning a different collection
                // with the same items still counts as a change and raises a notification.
                if (Equals(_checklistAnswer, value)) return;
                _checklistAnswer = value;
                OnPropertyChanged(nameof(ChecklistAnswer));
            }
        }

        public object ChecklistId
        {
            get { return _checklistId; }
            set
            {
                if (Equals(_checklistId, value)) return;
                _checklistId = value;
                OnPropertyChanged(nameof(ChecklistId));
            }
        }

        public int? ChecklistProgressValue
        {
            get { return _checklistProgressValue; }
            set
            {
                // The getter returns the field, so this comparison gives the same result as
                // comparing against _checklistProgressValue.
                if (Equals(ChecklistProgressValue, value)) return;
                _checklistProgressValue = value;
                OnPropertyChanged(nameof(ChecklistProgressValue));
            }
        }

        public object AttemptDate
        {
            get { return _attemptDate; }
            set
            {
                if (Equals(_attemptDate, value)) return;
                _attemptDate = value;
                OnPropertyChanged(nameof(AttemptDate));
            }
        }

        public ICollection<QuestionType> Question
        {
            get { return _question; }
            set
            {
                if (Equals(_question, value)) return;
                _question = value;
                OnPropertyChanged(nameof(Question));
            }
        }

        public DateTimeOffset? CreatedAt
        {
            get { return _createdAt; }
            set
            {
                // DateTimeOffset equality compares instants, not offsets. Replacing 10:00 +00:00
                // with 12:00 +02:00 raises no notification, and the stored value keeps the old
                // offset.
                if (Equals(_createdAt, value)) return;
                _createdAt = value;
                OnPropertyChanged(nameof(CreatedAt));
            }
        }

        public DateTimeOffset? UpdatedAt
        {
            get { return _updatedAt; }
            set
            {
                if (Equals(_updatedAt, value)) return;
                _updatedAt = value;
                OnPropertyChanged(nameof(UpdatedAt));
            }
        }

        public DateTimeOffset? DeletedAt
        {
            get { return _deletedAt; }
            set
            {
                if (Equals(_deletedAt, value)) return;
                _deletedAt = value;
                OnPropertyChanged(nameof(DeletedAt));
            }
        }

        public int? OrgId
        {
            get { return _orgId; }
            set
            {
                if (Equals(_orgId, value)) return;
                _orgId = value;
                OnPropertyChanged(nameof(OrgId));
            }
        }

        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                if (string.Equals(_createdBy, value)) return;
                _createdBy = value;
                OnPropertyChanged(nameof(CreatedBy));
            }
        }

        public WfmUserType CreatedUser
        {
            get { return _createdUser; }
            set
            {
                if (Equals(_createdUser, value)) return;
                _createdUser = value;
                OnPropertyChanged(nameof(CreatedUser));
            }
        }

        public string UpdatedBy
        {
            get { return _updatedBy; }
            set
            {
                if (string.Equals(_updatedBy, value)) return;
                _updatedBy = value;
                OnPropertyChanged(nameof(UpdatedBy));
            }
        }

        public WfmUserType UpdatedUser
        {
            get { return _updatedUser; }
            set
            {
                if (Equals(_updatedUser, value)) return;
                _updatedUser = value;
                OnPropertyChanged(nameof(UpdatedUser));
            }
        }

        public string DeletedBy
        {
            get { return _deletedBy; }
            set
            {
                if (string.Equals(_deletedBy, value)) return;
                _deletedBy = value;
                OnPropertyChanged(nameof(DeletedBy));
            }
        }

        public WfmUserType DeletedUser
        {
            get { return _deletedUser; }
            set
            {
                if (Equals(_deletedUser, value)) return;
                _deletedUser = value;
                OnPropertyChanged(nameof(DeletedUser));
            }
        }

        public bool? IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                // Null and false are different values here, so changing IsDeleted from null to
                // false raises a notification.
                if (Equals(IsDeleted, value)) return;
                _isDeleted = value;
                OnPropertyChanged(nameof(IsDeleted));
            }
        }

        public string SubmittedBy
        {
            get { return _submittedBy; }
            set
            {
                if (string.Equals(_submittedBy, value)) return;
                _submittedBy = value;
                OnPropertyChanged(nameof(SubmittedBy));
            }
        }
    }
}
