/*
 * Holds one media attachment for display: its id, type, name, path, file status and a file-type
 * icon, with a change notification only when a value really changes. The constructor that takes a
 * MediaReportOutputPair builds a local path from the name and media type and records whether that
 * file exists. When the file exists, it also takes the icon the system associates with it. Equals
 * treats two attachments with the same non-null MediaId as equal.
 */
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.IO;
using System.Windows.Interop;
using BusinessModules.WfmModule.Helpers;

namespace BusinessModules.WfmModule.ViewModels
{
    public class AttachmentViewModel : BaseViewModel, IMediaReportOutputPair
    {
        private string _mediaId;
        private string _mediaType;
        private string _name;
        private string _path;
        private System.Windows.Media.ImageSource _fileTypeIcon;
        private FileStatus _status;

        #region Properties

        public string MediaId
        {
            get { return _mediaId; }
            set
            {
                // Ordinal comparison, so values that differ only in case count as a change and
                // raise PropertyChanged.
                if (string.Equals(_mediaId, value, StringComparison.Ordinal) == true)
                {
                    return;
                }

                _mediaId = value;
                OnPropertyChanged(nameof(MediaId));
            }
        }
      

        public string MediaType
        {
            get { return _mediaType; }
            set
            {
                if (string.Equals(_mediaType, value, StringComparison.Ordinal) == true)
                {
                    return;
                }

                _mediaType = value;
                OnPropertyChanged(nameof(MediaType));
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal) == true)
                {
                    return;
                }

                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public string Path
        {
            get { return _path; }
            set
            {
                if (string.Equals(_path, value, StringComparison.Ordinal) == true)
                {
                    return;
                }

                _path = value;
                OnPropertyChanged(nameof(Path));
            }
        }

        public System.Windows.Media.ImageSource FileTypeIcon
        {
            get { return _fileTypeIcon; }
            set
            {
                if (Equals(_fileTypeIcon, value))
                {
                    return;
                }

                _fileTypeIcon = value;
                OnPropertyChanged(nameof(FileTypeIcon));
            }
        }

        public FileStatus Status
        {
            get { return _status; }
            set
            {
                if (_status == value)
                {
                    return;
                }

                _status = value;
                OnPropertyChanged(nameof(Status));
            }
        }
        #endregion
        #region constructors

        public AttachmentViewModel()
        {
        }
        /// <summary>
        /// An empty MediaId skips the file check, so Status keeps its default value and no icon is
        /// loaded; a null MediaId still goes through the check.
        /// </summary>
        public AttachmentViewModel(MediaReportOutputPair source)
        {
            Name = source.Name;
            MediaId = source.MediaId;
            MediaType = source.MediaType;
            if (source.MediaId != string.Empty)
            {
                string path = source.Name.PathByFileExtension(source.MediaType);
                if (File.Exists(path))
                {
                    Status = FileStatus.FileExists;
                    // The System.Drawing icon is disposed when the using block ends, after its
                    // handle has been turned into a WPF ImageSource.
                    using (System.Drawing.Icon sysicon = System.Drawing.Icon.ExtractAssociatedIcon(path))
                    {
                        if (sysicon != null)
                        {
                            FileTypeIcon = Imaging.CreateBitmapSourceFromHIcon(
                                sysicon.Handle,
                                System.Windows.Int32Rect.Empty,
                                System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                        }
                    }
                }
                else
                {
                    // No file exists at the built path, so no icon is set.
                    Status = FileStatus.FileExpected;
                }
            }
        }
        #endregion

        public override bool Equals(object obj)
        {
            // The conditional binds after both && operators. When both MediaIds are non-null the
            // ids decide, so two attachments with id m1 are equal whatever their names; otherwise
            // base.Equals decides.
            return obj is AttachmentViewModel attachment && attachment.MediaId != null && MediaId != null ? attachment.MediaId.Equals(MediaId) : base.Equals(obj);
        }
    }
}
