using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using Prism.Events;
using Proxies.ProxyServices.PTX;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CommonServiceLocator;
using Infrastructure.Localization;

namespace BusinessModules.ContactsModule.ViewModels
{
    public class AddContactsViewModel : BaseViewModel
    {
        #region fields

        readonly IPTXService _ptxService;

        ICommand _startSearchCommand;
        DelegateCommand<object> _addContactCommand;
        string _header;
        bool _addBusy = false;
        bool _searchInProgress;
        bool _searchByNameMode;
        string _searchText = string.Empty;

        ObservableCollection<IContactSearchResult> _searchResultRecords =
            new ObservableCollection<IContactSearchResult>();

        #endregion


        #region constructor

        public AddContactsViewModel()
        {
            _ptxService = ServiceLocator.Current.TryResolve<IPTXService>();
            StartSearchCommand = new DelegateCommand(StartSearch);
            AddContactCommand = new DelegateCommand<object>(AddContact);
            RegisterToEvents();
            SearchByNameMode = true;
            Header = LocalizeMarkupExtension.Localize<string> ( "AddNewContact_Hdr" );
            AddContactCancellationToken = new CancellationTokenSource();
        }

        #endregion

        #region properties

        public ICommand StartSearchCommand
        {
            get { return _startSearchCommand; }
            set
            {
                if (Equals(_startSearchCommand, value)) return;
                _startSearchCommand = value;
                OnPropertyChanged(() => StartSearchCommand);
            }
        }

        public DelegateCommand<object> AddContactCommand
        {
            get { return _addContactCommand; }
            set
            {
                if (Equals(_addContactCommand, value)) return;
                _addContactCommand = value;
                OnPropertyChanged(() => AddContactCommand);
            }
        }

        public CancellationTokenSource AddContactCancellationToken { get; }

        public string Header
        {
            get { return _header; }
            set
            {
                if (string.Equals(_header, value, StringComparison.Ordinal)) return;
                _header = value;
                OnPropertyChanged(() => Header);
            }
        }

        public bool SearchButtonEnabled => !SearchInProgress && !string.IsNullOrWhiteSpace(SearchText);

        public bool SearchInProgress
        {
            get { return _searchInProgress; }
            set
            {
                if (_searchInProgress == value) return;
                _searchInProgress = value;
                OnPropertyChanged(() => SearchButtonEnabled);
                OnPropertyChanged(() => SearchInProgress);
            }
        }

        public ObservableCollection<IContactSearchResult> SearchResultRecords
        {
            get { return _searchResultRecords; }
            set
            {
                if (Equals( _searchResultRecords, value )) return;
                _searchResultRecords = value;
                OnPropertyChanged (() => SearchResultRecords);
            }
        }

        public bool SearchByNameMode
        {
            get { return _searchByNameMode; }
            set
            {
                if (_searchByNameMode == value) return;
                _searchByNameMode = value;
                OnPropertyChanged(() => SearchByNameMode);
            }
        }

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                if (string.Equals(_searchText, value, StringComparison.Ordinal)) return;
                _searchText = value;
                OnPropertyChanged(() => SearchButtonEnabled);
                OnPropertyChanged(() => SearchText);
            }
        }


        #endregion

        #region private functions

        async void AddContact(object o)
        {
            if (_addBusy) return;
            _addBusy = true;

            try
            {
                var enumerable = o as IEnumerable;
                if (enumerable == null) return;
                var list = enumerable.OfType<IContactSearchResult>().ToList();
                if (!list.Any()) return;

                foreach (var record in list)
                {
                    if (AddContactCancellationToken.IsCancellationRequested) break;

                    await
                        Task.Run(() => { _ptxService.AddNewContact(record.Id, record.Name); },
                            AddContactCancellationToken.Token);
#if !SILVERLIGHT
                    if (SearchResultRecords.Contains(record)) SearchResultRecords.Remove(record);
#endif
                    await Task.Delay(TimeSpan.FromMilliseconds(100), AddContactCancellationToken.Token);
                }
            }
            catch (TaskCanceledException) //happens when window gets closed and token got cancelled
            {
                LoggerHelper.Debug("add contact task canceled, maybe due to window closed", "AddContact" );
                //eat away the exception
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex.Message, "AddContact");
            }
            finally
            {

                _addBusy = false;
            }
        }

        void RegisterToEvents()
        {
            EventService.GetEvent<SearchContactResultReturned>()
                .Subscribe(ContactResultReturned, ThreadOption.UIThread);
            EventService.GetEvent<SearchContactResultFinished>()
                .Subscribe(OnSearchContactFinished, ThreadOption.UIThread);
        }

        void OnSearchContactFinished()
        {
            if (!SearchInProgress) return;

            SearchInProgress = false;
            if (!SearchResultRecords.Any())
            {
                var message = LocalizeMarkupExtension.Localize<string> ( "EmptySearchFinished_Msg" );
                var dispatcherInformationService=ServiceLocator.Current.TryResolve<IDispatcherInformationService>();
                if (!SearchByNameMode&&dispatcherInformationService!=null)
                {
                    if(dispatcherInformationService.DispatcherUserID.ToString().Equals(SearchText))
                    message = LocalizeMarkupExtension.Localize<string> ( "AddOwnID_Msg" );
                }
                UserInteractionHelper.ShowInfoMessageAsync( message,
                    LocalizeMarkupExtension.Localize<string> ( "SearchFinish_Title" ),
                    UserMessageOption.Ok);
            }
            
        }

        void ContactResultReturned(IContactSearchResult result)
        {
            SearchResultRecords.Add(result);
        }

        void StartSearch()
        {
            if (!string.IsNullOrEmpty(SearchText))
            {
                if (SearchByNameMode)
                {
                    if (SearchText.Length > 12)
                        SearchText = SearchText.Substring(0, 12);
                }
                SearchInProgress = true;

                OnUiThread(() =>
                {
                    SearchResultRecords.Clear();
                });

                if (!SearchByNameMode)
                {
                    double num;
                    if (!double.TryParse(SearchText, out num))
                    {
                        UserInteractionHelper.ShowInfoMessageAsync(
                        LocalizeMarkupExtension.Localize<string> ( "IDNotNum_Msg" ),
                        LocalizeMarkupExtension.Localize<string> ( "SearchError_Title" ),
                        UserMessageOption.MessageAndWarning);
                        SearchInProgress = false;
                        return;
                    }
                }

                // check if already in contact
                var exists=false;

                if (SearchByNameMode)
                {
                    var group = PTXContactGroup.Get(new GroupIdentifier(PTXCallType.Subscribe));
                    exists=group?.Presence?.FirstOrDefault( c => c.Name.Equals ( SearchText ) ) != null;
                }
                else
                {
                    ulong number;
                    var successNumber = ulong.TryParse(SearchText, out number);
                    var foundContact = PTXContact.Get(number);
                    exists = successNumber && foundContact != null && foundContact.ID.ToString()!=foundContact.Name 
                        && foundContact.InGroups.ToList().Any (g=>g.Type.Equals(PTXCallType.Subscribe));
                }

                if ( exists )
                {
                    UserInteractionHelper.ShowInfoMessageAsync( SearchText+Environment.NewLine+
                        LocalizeMarkupExtension.Localize<string> ( "ExistContactList_Msg" ),
                        LocalizeMarkupExtension.Localize<string> ( "ExistCont_Title" ),
                        UserMessageOption.Ok);
                    SearchInProgress = false;
                    return;
                }

                if ( !_ptxService.SearchContact( SearchByNameMode ? PTXContactsSearchMode.ContactName : PTXContactsSearchMode.IdNumber, SearchText ))
                {
                    SearchInProgress = false;
                }
            }
        }

        #endregion


        #region overrides of BaseViewModel

        protected override void Dispose(bool disposing)
        {
            EventService.GetEvent<SearchContactResultReturned>().Unsubscribe(ContactResultReturned);
            EventService.GetEvent<SearchContactResultFinished>().Unsubscribe(OnSearchContactFinished);
        }

        #endregion
    }
}
