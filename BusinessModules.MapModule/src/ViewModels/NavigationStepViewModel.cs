using System;
using Infrastructure.Common;

namespace BusinessModules.MapModule.ViewModels
{
    public class NavigationStepViewModel : BaseViewModel
    {
        private string _description;
        public string Description
        {
            get { return _description; }
            set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                _description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Strips every "&lt;...&gt;" span. A '&lt;' with no later '&gt;' is left in place,
        /// along with the text after it. Null input throws on Contains.
        /// </summary>
        private static string ProcessText(string stepText)
        {
            while (stepText.Contains("<"))
            {
                var tagStart = stepText.IndexOf('<');
                var tagEnd = stepText.IndexOf('>', tagStart);
                if (tagEnd < 0)
                {
                    break;
                }
                // Example: "Turn <b>left</b>" gives "Turn left".
                stepText = stepText.Remove(tagStart, tagEnd - tagStart + 1);
            }
            return stepText;
        }
    }
}
