/*
 * Holds an arbitrary object in a Freezable so XAML parts outside the visual tree, such as DataGrid
 * column templates, can bind to it through a StaticResource. Declared in an element's resources,
 * the proxy picks up that element's DataContext, so Data="{Binding}" captures it and templates
 * read it back through Data.Something.
 */
using System.Windows;

namespace Infrastructure.Common.Extensions
{
    /*
     * Usage:  
     * <DataGrid>
            <DataGrid.Resources>
                <taldalor:BindingProxy x:Key="proxy" Data="{Binding}"></taldalor:BindingProxy>
            </DataGrid.Resources>
            <DataGrid.Columns>
                <DataGridTemplateColumn >
                    <DataGridTemplateColumn.CellEditingTemplate>
                        <DataTemplate>
                            <Button Command="{Binding Data.DoubleClickCmd, Source={StaticResource proxy}}" CommandParameter="{Binding}" >Person</Button>
                        </DataTemplate>
                    </DataGridTemplateColumn.CellEditingTemplate>
                </DataGridTemplateColumn>
            </DataGrid.Columns>
        </DataGrid>
        * */
    public class BindingProxy : Freezable
    {
        /// <summary>
        /// Freezable requires this factory for cloning and freezing; it must return an instance of
        /// this same type.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        public object Data
        {
            get => GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register(nameof(Data), typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
    }
}
