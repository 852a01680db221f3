/*
 * View-model form of a workflow event: it can be built empty or copied from any IEventType, and
 * each property setter raises a change notification only when the value really changes. Nullable
 * properties compare through Nullable.Equals, strings compare ordinally, and reference-typed
 * properties compare with object.Equals. The public Reset is shared by the default constructor and
 * the null-source path of the copy constructor, so both start from the same cleared state.
 */
using System;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;

namespace BusinessModules.WfmModule.ViewModels
{
    public class WfmEventViewModel : BaseViewModel, IEventType
    {
        #region Fields

        /// <summary>
        /// Backing fields start at their type defaults (null for every one here). The constructors
        /// and Reset then assign only some of them through the property setters.
        /// </summary>
        private object _documentId;
        private EventSourceType? _eventSource;
        private Event? _eventOperationType;
        private EventRemarksType? _eventRemarks;
        private DateTimeOffset? _createdAt;
        private string _createdBy;
        private WfmUserType _createdUser;
        private object _eventObject;
        private Int32? _orgId;
        private EventObjectReturnType? _eventObjectReturnType;
        private WfmUserViewModel _createdByUser;
        private string _submittedBy;

        #endregion

        public WfmEventViewModel()
        {
            Reset();
        }

        /// <summary>
        /// Copies the IEventType members it lists from source. EventObject and CreatedByUser are
        /// not read from source, so they stay null.
        /// </summary>
        public WfmEventViewModel(IEventType source)
        {
            // A null source gives the same state as the default constructor rather than throwing.
            if (source == null)
            {
                Reset();
                return;
            }
            DocumentId = source.DocumentId;
            EventSource = source.EventSource;
            EventOperationType = source.EventOperationType;
            EventRemarks = source.EventRemarks;
            // Keeps the same instant but shifts it to the machine's local offset. For example,
            // 12:00+00:00 on a +02:00 machine becomes 14:00+02:00. A null CreatedAt stays null
            // through the ?. operator.
            CreatedAt = source.CreatedAt?.ToLocalTime();
            CreatedBy = source.CreatedBy;
            OrgId = source.OrgId;
            EventObjectReturnType = source.EventObjectReturnType;
            CreatedUser = source.CreatedUser;
            SubmittedBy = source.SubmittedBy;
        }

        /// <summary>
        /// Clears only the properties assigned below. EventSource, EventOperationType, EventObject
        /// and CreatedByUser keep their current values. The two strings become string.Empty, not
        /// null, so a later assignment of null still counts as a change and raises a notification.
        /// </summary>
        public void Reset()
        {
            DocumentId = null;
            EventRemarks = null;
            CreatedAt = null;
            CreatedBy = string.Empty;
            OrgId = null;
            EventObjectReturnType = null;
            CreatedUser = null;
            SubmittedBy = string.Empty;
        }

        #region Props

        #region IEventType

        public object DocumentId
        {
            get { return _documentId; }
            set
            {
                if (object.Equals(_documentId, value))
                    return;
                _documentId = value;
                OnPropertyChanged(() => DocumentId);
            }
        }

        public EventSourceType? EventSource
        {
            get { return _eventSource; }
            set
            {
                // Two nulls count as equal, so setting null over null returns here without a
                // notification.
                if (Nullable.Equals(EventSource, value))
                    return;
                _eventSource = value;
                OnPropertyChanged(() => EventSource);
            }
        }

        public Event? EventOperationType
        {
            get { return _eventOperationType; }
            set
            {
                if (Nullable.Equals(EventOperationType, value))
                    return;
                _eventOperationType = value;
                OnPropertyChanged(() => EventOperationType);
            }
        }

        public EventRemarksType? EventRemarks
        {
            get { return _eventRemarks; }
            set
            {
                if (Nullable.Equals(EventRemarks, value))
                    return;
                _eventRemarks = value;
                OnPropertyChanged(() => EventRemarks);
            }
        }

        public DateTimeOffset? CreatedAt
        {
            get { return _createdAt; }
            set
            {
                if (Nullable.Equals(CreatedAt, value))
                    return;
                _createdAt = value;
                OnPropertyChanged(() => CreatedAt);
            }
        }

        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing only letter case still raises
                // a notification.
                if (string.Equals(_createdBy, value, StringComparison.Ordinal))
                    return;
                _createdBy = value;
                OnPropertyChanged(() => CreatedBy);
            }
        }

        public WfmUserType CreatedUser
        {
            get { return _createdUser; }
            set
            {
                if (object.Equals(_createdUser, value))
                    return;
                _createdUser = value;
                OnPropertyChanged(() => CreatedUser);
            }
        }

        public object EventObject
        {
            get { return _eventObject; }
            set
            {
                if (object.Equals(_eventObject, value))
                    return;
                _eventObject = value;
                OnPropertyChanged(() => EventObject);
            }
        }

        public Int32? OrgId
        {
            get { return _orgId; }
            set
            {
                if (Nullable.Equals(OrgId, value))
                    return;
                _orgId = value;
                OnPropertyChanged(() => OrgId);
            }
        }

        public EventObjectReturnType? EventObjectReturnType
        {
            get { return _eventObjectReturnType; }
            set
            {
                if (Nullable.Equals(EventObjectReturnType, value))
                    return;
                _eventObjectReturnType = value;
                OnPropertyChanged(() => EventObjectReturnType);
            }
        }

        #endregion

        /// <summary>
        /// Sits outside the IEventType region, and neither constructor nor Reset assigns it, so
        /// only outside code sets it.
        /// </summary>
        public WfmUserViewModel CreatedByUser
        {
            get { return _createdByUser; }
            set
            {
                if (Equals(_createdByUser, value))
                    return;
                _createdByUser = value;
                OnPropertyChanged(() => CreatedByUser);
            }
        }

        public string SubmittedBy
        {
            get { return _submittedBy; }
            set
            {
                if (string.Equals(_submittedBy, value, StringComparison.Ordinal))
                    return;
                _submittedBy = value;
                OnPropertyChanged(() => SubmittedBy);
            }
        }

        #endregion
    }
}
