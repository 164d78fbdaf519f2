// Stand-in for the Telerik WPF controls: the ParentOfType extension; see README "Stand-ins".
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows
{
    public static class ParentOfTypeExtensions
    {
        /// <summary>
        /// The nearest ancestor of type T (visual parent, or logical parent where there is none), or null.
        /// </summary>
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            DependencyObject parent = element;
            do
            {
                DependencyObject visualParent = parent is Visual ? VisualTreeHelper.GetParent(parent) : null;
                parent = visualParent ?? LogicalTreeHelper.GetParent(parent);
            }
            while (parent != null && !(parent is T));
            return (T)parent;
        }
    }
}
