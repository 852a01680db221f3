/*
 * A WPF control class with no members beyond an empty constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace BusinessModules.MapModule.Controls
{
    class UserIcon : Control
    {
        public UserIcon()
        {
        }
    }
}
