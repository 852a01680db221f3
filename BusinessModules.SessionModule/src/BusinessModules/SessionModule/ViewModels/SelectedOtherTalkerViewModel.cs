/*
 * Mirrors the other talker's name and the group name of the selected session for display. Both are
 * updated from the OtherTalkerInSelectedSessionChanged event, which is delivered on the UI thread.
 * Each setter compares ordinally and raises a change only when the text differs, so a repeated
 * event with the same names causes no refresh.
 */
using System;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Prism.Events;

namespace BusinessModules.SessionModule.ViewModels;
public class SelectedOtherTalkerViewModel : BaseViewModel
{
    private string _otherTalkerName;
    private string _selectedGroupName;

    public SelectedOtherTalkerViewModel()
    {
        EventService.GetEvent<OtherTalkerInSelectedSessionChanged>().Subscribe(OnTalkerChanged, ThreadOption.UIThread);
    }

    public string OtherTalkerName
    {
        get => _otherTalkerName;

        set
        {
            if (string.Equals(_otherTalkerName, value, StringComparison.Ordinal))
            {
                return;
            }

            _otherTalkerName = value;
            OnPropertyChanged(nameof(OtherTalkerName));
        }
    }

    public string SelectedGroupName
    {
        get => _selectedGroupName;

        set
        {
            if (string.Equals(_selectedGroupName, value, StringComparison.Ordinal))
            {
                return;
            }

            _selectedGroupName = value;
            OnPropertyChanged(nameof(SelectedGroupName));
        }
    }

    /// <summary>
    /// The first tuple item is the talker's name and the second is the group's name.
    /// </summary>
    private void OnTalkerChanged((string, string) obj)
    {
        OtherTalkerName = obj.Item1;
        SelectedGroupName = obj.Item2;
    }
}
