/*
 * Presents one map layer and its folders with a three-state "all checked" value. The main
 * constructor subscribes to each folder's PropertyChanged, and every IsSelected change recomputes
 * IsAllChecked. AllCheckedCommand selects or clears every folder, and each of those changes goes
 * back through the same handler.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;

namespace Infrastructure.Common.UIControls.MapLayers
{
    public class KmlMapLayer : BaseViewModel
    {
        private string _id;
        private string _name;
        private List<Folder> _folders;
        private DelegateCommand<object> _allCheckedCommand;
        /// <summary>
        /// Starts as false even if folders arrive already selected; it is only recomputed when some
        /// folder's IsSelected changes.
        /// </summary>
        private bool? _isAllChecked = false;

        /// <summary>
        /// Leaves Folders and AllCheckedCommand null and subscribes to nothing.
        /// </summary>
        public KmlMapLayer()
        {
        }

        public KmlMapLayer(string id, string name, List<Folder> folders)
        {
            Id = id;
            Name = name;
            Folders = folders;
            AllCheckedCommand = new DelegateCommand<object>(OnAllCheckedCommandExe);
            // Only the folders passed here get the handler; a list assigned later through Folders
            // is not subscribed.
            folders.ForEach(f => f.PropertyChanged += Folder_PropertyChanged);
        }

        private async void OnAllCheckedCommandExe(object obj)
        {
            // Awaits a short delay on a pool thread, so the command returns before any folder
            // changes. The rest then runs on the context captured at this await.
            await Task.Run(async () => { await Task.Delay(1); });
            // Only a boxed true selects everything. False, null (for example, an indeterminate
            // checkbox) or a non-bool argument clears every folder.
            if (obj is bool isChecked && isChecked)
            {
                // Each assignment fires Folder_PropertyChanged, so IsAllChecked can pass through
                // null partway through the loop and ends as true.
                Folders.ForEach(f => f.IsSelected = true);
            }
            else
            {
                Folders.ForEach(f => f.IsSelected = false);                
            }
        }

        private void Folder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Folder.IsSelected))
            {
                // With three folders and two selected, neither All call holds, so the result is
                // null. An empty list satisfies the first All call and gives true.
                if (Folders.All(x => x.IsSelected))
                {
                    IsAllChecked = true;
                }
                else if (Folders.All(x => !x.IsSelected))
                {
                    IsAllChecked = false;
                }
                else
                {
                    IsAllChecked = null;
                }
            }
        }

        public string Id
        {
            get => _id;
            set
            {
                if (string.Equals(_id, value, System.StringComparison.Ordinal)) { return; }
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, System.StringComparison.Ordinal)) { return; }
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }
       
        public List<Folder> Folders
        {
            get => _folders;
            set
            {
                if (Equals(_folders, value)) { return;}
                _folders = value;
                OnPropertyChanged(nameof(Folders));
            }
        }
        
        public bool? IsAllChecked
        {
            get => _isAllChecked;
            set
            {
                // Lifted bool? equality treats null == null as true, so setting null again raises
                // nothing.
                if ( _isAllChecked == value ) { return;}
                _isAllChecked = value;
                OnPropertyChanged(nameof(IsAllChecked));
            }
        }
        
        public DelegateCommand<object> AllCheckedCommand
        {
            get => _allCheckedCommand;
            set
            {
                if (Equals(_allCheckedCommand, value)) { return; }
                _allCheckedCommand = value;
                OnPropertyChanged(nameof(AllCheckedCommand));
            }
        }
    }
}
