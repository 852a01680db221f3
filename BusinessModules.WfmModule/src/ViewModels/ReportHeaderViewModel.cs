/*
 * Holds a named header entry with an id, a nullable default flag and a linked checklist, for
 * binding. The default constructor clears everything through Reset. The two copying constructors
 * take their values from a source and then start GetCheckListVm, which loads the full checklist by
 * ChecklistId through the service locator. Setting ChecklistVm rewrites ChecklistId and rebuilds
 * Checklist, so a loaded checklist view model drives the other two fields.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;
using CommonServiceLocator;
using BusinessModules.WfmModule.Services;

namespace BusinessModules.WfmModule.ViewModels
{
    public class ReportHeaderViewModel : BaseViewModel, IIncidenceTypesOutputPair
    {
        #region variables
        /// <summary>
        /// Set by GetCheckListVm each time it runs a lookup.
        /// </summary>
        private WfmDataProviderService _wfmData;
        private object _id;
        private string _name;
        private bool? _isDefault;
        private object _checklistId;
        private ChecklistViewModel _checklistVm;
        private CheckListType _checklist;
        #endregion

        #region properties

        public WfmDataProviderService WfmData
        {
            get { return _wfmData; }
            set
            {
                if (Equals(_wfmData, value))
                {
                    return;
                }

                _wfmData = value;
                OnPropertyChanged(nameof(WfmData));
            }
        }
        #endregion

        #region ctor

        public ReportHeaderViewModel()
        {
            // Reset assigns ChecklistVm last, and that setter then overwrites ChecklistId and
            // Checklist with values taken from the new, empty ChecklistViewModel.
            Reset();
        }
        public ReportHeaderViewModel(IIncidenceTypesOutputPair source)
        {
            Id = source.Id;
            Name = source.Name;
            IsDefault = source.IsDefault;
            // A null source id becomes an empty string, which GetCheckListVm treats as no
            // checklist to load; a null source checklist becomes an empty CheckListType.
            ChecklistId = source.ChecklistId ?? string.Empty;
            Checklist = source.Checklist ?? new CheckListType();
            // Fire-and-forget: the constructor returns at the first await, so ChecklistVm stays
            // null until the lookup completes and Checklist keeps the source's copy in the
            // meantime.
            GetCheckListVm();
        }
        public ReportHeaderViewModel(ReportHeaderViewModel source)
        {
            Id = source.Id;
            Name = source.Name;
            IsDefault = source.IsDefault;
            ChecklistId = source.ChecklistId ?? string.Empty;
            Checklist = source.Checklist ?? new CheckListType();
            GetCheckListVm();
        }
       
        /// <summary>
        /// async void, so callers cannot await it or observe its exceptions; resolving the service
        /// happens inside the try as well.
        /// </summary>
        private async void GetCheckListVm()
        {
            if (!ChecklistId.Equals(string.Empty) && ChecklistId!=null)
            {
                try
                {
                    WfmData = CommonServiceLocator.ServiceLocator.Current.GetInstance<WfmDataProviderService>();
                    // Assigning the result runs the ChecklistVm setter, which replaces ChecklistId
                    // and Checklist; a null result matches the current null value and changes
                    // nothing.
                    ChecklistVm = await WfmData.GetCheckListByDocumentId(ChecklistId);
                }
                catch (System.Exception)
                {
                    // The lookup failed; keep the checklist copied from the source.
                }
            }
        }
        
        public void Reset()
        {
            Id = string.Empty;
            Name = string.Empty;
            IsDefault = false;
            ChecklistId = string.Empty;
            Checklist = new CheckListType();
            ChecklistVm = new ChecklistViewModel();
        }
        #endregion

        #region getters/setters

        public object Id
        {
            get { return _id; }
            set
            {
                if (Equals(_id, value))
                {
                    return;
                }

                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }
        public string Name
        {
            get { return _name; }
            set
            {
                if (string.Equals(_name, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }
        public bool? IsDefault
        {
            get { return _isDefault; }
            set
            {
                // Lifted comparison on bool?: null equals null, and null differs from false.
                if (IsDefault == value)
                {
                    return;
                }

                _isDefault = value;
                OnPropertyChanged(nameof(IsDefault));
            }
        }

        /// <summary>
        /// Typed as object; GetCheckListVm compares it with string.Empty and passes it to the
        /// lookup as it is.
        /// </summary>
        public object ChecklistId
        {
            get { return _checklistId; }
            set
            {
                if (Equals(_checklistId, value))
                {
                    return;
                }
                _checklistId = value;
                OnPropertyChanged(nameof(ChecklistId));
            }
        }

        public ChecklistViewModel ChecklistVm
        {
            get { return _checklistVm; }
            set
            {
                if (Equals(_checklistVm, value))
                {
                    return;
                }

                _checklistVm = value;
                OnPropertyChanged(nameof(ChecklistVm));
                // Keeps the id in step with the loaded view model; with ChecklistVm null,
                // ChecklistId becomes null too.
                ChecklistId = ChecklistVm?.Id;
                if (ChecklistVm != null)
                {
                    // A fresh CheckListType is built from the view model each time ChecklistVm
                    // changes, so an earlier Checklist object is replaced rather than updated.
                    Checklist = new CheckListType
                    {
                        Id = ChecklistVm.Id,
                        CreatedAt = ChecklistVm.CreatedAt,
                        CreatedBy = ChecklistVm.CreatedBy,
                        Name = ChecklistVm.Name,
                        OrgId = ChecklistVm.OrgId,
                        QuestionId = ChecklistVm.QuestionId,
                        Questions = ChecklistVm.Questions
                    };
                }
                else
                {
                    Checklist = null;
                }

            }
        }

        public CheckListType Checklist
        {
            get { return _checklist; }
            set
            {
                if (Equals(_checklist, value))
                {
                    return;
                }

                _checklist = value;
                OnPropertyChanged(nameof(Checklist));
            }
        }
        #endregion

    }
}
