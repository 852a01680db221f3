/*
 * Holds one pie-chart slice: a name, a brush and a number. Each setter stores the value and raises
 * a change notification only when the new value differs, so bound views refresh only on real
 * changes.
 */
using Infrastructure.Common;
using System.Windows.Media;

namespace BusinessModules.WfmModule.ViewModels
{
    public class PieChartData : BaseViewModel
    {
        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                if (name == value)
                {
                    return;
                }
                name = value;
                OnPropertyChanged();
            }
        }
        private SolidColorBrush color;
        public SolidColorBrush Color
        {
            get { return color; }
            set
            {
                // Compares brush references, so a new brush with the same colour still counts as a
                // change.
                if (color == value)
                {
                    return;
                }
                color = value;
                OnPropertyChanged();
            }
        }

        private double value;
        public double Value
        {
            get { return value; }
            set
            {
                // The field needs "this." because the setter's implicit value parameter hides it.
                if (this.value == value)
                {
                    return;
                }

                this.value = value;
                OnPropertyChanged();
            }
        }
    }
}
