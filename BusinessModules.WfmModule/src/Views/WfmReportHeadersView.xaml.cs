using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BusinessModules.WfmModule.Services;
using CommonServiceLocator;
using Telerik.Windows.Controls;

namespace BusinessModules.WfmModule.Views
{
    /// <summary>
    ///     Lógica de interacción para WfmReportHeadersView.xaml
    /// </summary>
    public partial class WfmReportHeadersView
    {
        public WfmReportHeadersView()
        {
            InitializeComponent();
        }

        private void ReportHeadersNameTxtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox tb)
            {
                // Setting Text raises TextChanged again, but the second pass finds nothing to
                // trim, so the text stops changing.
                tb.Text = tb.Text.TrimStart();
                var textBlock = (TextBlock) ControlAdd.Template.FindName("UserHeadersNameIsValid", ControlAdd);
                // A blank or all-space name hides the duplicate warning and skips the header
                // lookup.
                if (tb.Text.TrimEnd() == string.Empty)
                {
                    textBlock.Visibility = Visibility.Collapsed;
                    return;
                }

                // Blocks the UI thread on .Result while the header list loads, and this runs on
                // every keystroke.
                var reportHeaders = ServiceLocator.Current.GetInstance<WfmDataProviderService>()
                    .GetAllWfmReportHeaders().Result;
                // Comparison is case-insensitive and ignores trailing spaces: typing "Sales "
                // matches an existing "sales". Leading spaces never reach here because they were
                // trimmed above.
                var match = reportHeaders.Any(i => i.Name.ToLower().Equals(tb.Text.TrimEnd().ToLower()));

                textBlock.Visibility = match ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        //Esta función se llama al desplegar el menu Clone Reporte 
        private void NameTxtBox_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Focus is taken only when the box becomes visible, not when it is hidden.
            if ((bool) e.NewValue)
                if (sender is TextBox tb)
                    tb.Focus();
        }

        // Esta función cierra el menú desplegable cuando hacen click en el botón
        private void CloneReporte_Btn_CloseDropDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is Control cntl)
            {
                // The search starts at the visual parent, so the button itself is never matched.
                // Nothing happens when no RadDropDownButton encloses it.
                var parentOfType = VisualTreeHelper.GetParent(cntl).ParentOfType<RadDropDownButton>();
                if (parentOfType != null) parentOfType.IsOpen = false;
            }
        }

        //Permite limpiar el campo "cloneReporteTxtBox" cada vez que se abre el menu Clone Reporte
        private void RadWatermarkTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is RadWatermarkTextBox cloneReportTxtBox) cloneReportTxtBox.Text = string.Empty;
        }

        //Escuchar los cambios del campo de "cloneReporteTxtBox" para que no permita empezar por espacios vacíos
        private void CloneReportRadWatermarkTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is RadWatermarkTextBox cloneReportTxtBox)
                cloneReportTxtBox.Text = cloneReportTxtBox.Text.TrimStart();
        }
    }
}
