/*
 * Picks tree item templates by item type. Collection items, table layouts, form controls and
 * subforms get the hierarchical template so their children can expand; every other item gets the
 * flat one. Both templates are fetched once and cached for later calls.
 */
using System.Windows;
using System.Windows.Controls;
using braraVio.Translation.Core;

namespace braraVio.Translation.Gui
{
    public class TreeObjectDataTemplateSelector : DataTemplateSelector
    {
        private HierarchicalDataTemplate hierarchicalDataTemplate = null;
        private DataTemplate dataTemplate = null;

        public TreeObjectDataTemplateSelector()
        {
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (hierarchicalDataTemplate == null || dataTemplate == null)
            {
                // FindResource searches upward from the container, so both keys must be reachable
                // from it, and it throws if a key is missing.
                hierarchicalDataTemplate = (container as FrameworkElement).FindResource("hierarchicalDataTemplate") as HierarchicalDataTemplate;
                dataTemplate = (container as FrameworkElement).FindResource("dataTemplate") as DataTemplate;
            }

            if (item is CollectionItems || item is TableLayout || item is FormControl || item is SubForm)
            {
                    return hierarchicalDataTemplate;
            }
            else
            {
                return dataTemplate;
            }
        }
    }
}
