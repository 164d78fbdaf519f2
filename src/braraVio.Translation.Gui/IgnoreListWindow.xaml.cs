/*
 * Shows one add-on's ignored expressions in a grid and lets the Delete command remove the selected
 * one. The constructor loads the strings from the repository, wraps each in an IgnoredExpression
 * and binds that list to the grid. The command handlers use CurrentExpression to enable deletion
 * and to remove the entry from the database and the list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using braraVio.Translation.DatabaseRepository;

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Interaction logic for IgnoreListWindow.xaml
    /// </summary>
    public partial class IgnoreListWindow : Window
    {
        private DbRepository _dbRepository;
        private string _addOn;
        public IgnoreListWindow(DbRepository dbRepository, string addOn)
        {
            InitializeComponent();
            if (dbRepository == null)
                throw new ArgumentNullException("dbRepository", "dbRepository is null.");

            // Kept for the delete handler, which needs the repository after construction.
            _dbRepository = dbRepository;
            if (addOn == "")
                _addOn = "Office";
            else
                _addOn = addOn;

            IgnoredExpressions = new List<IgnoredExpression>();
            List<string> expressions = dbRepository.GetNotTransformableExpressions(_addOn);
            foreach (string expression in expressions)
            {
                IgnoredExpressions.Add(new IgnoredExpression { Expression = expression });
            }
            // The grid shows this same list object, so later removals from it reach the grid once
            // it is rebound.
            this.GridViewIgnoreList.ItemsSource = IgnoredExpressions;
        }
        private List<IgnoredExpression> IgnoredExpressions { get; set; }
        /// <summary>
        /// Null when the grid is not yet created, nothing is selected, or the selection is not an
        /// IgnoredExpression.
        /// </summary>
        private IgnoredExpression CurrentExpression
        {
            get
            {
                if (GridViewIgnoreList == null)
                    return null;
                if (GridViewIgnoreList.SelectedItem == null)
                    return null;
                return GridViewIgnoreList.SelectedItem as IgnoredExpression;
            }
        }
        private void DeleteExpression_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {

                // The database is changed first, so if this call throws, the list stays untouched
                // and the error window shows the exception.
                _dbRepository.RemoveNotTransformableExpression(_addOn, CurrentExpression.Expression);
                IgnoredExpressions.Remove(CurrentExpression);

                // List<T> raises no change notifications, so the grid is rebound to show the
                // removal.
                this.GridViewIgnoreList.Rebind();
            }
            catch (Exception ex)
            {
                ErrorWindow.ShowErrorWindow(ex);
            }
        }
        private void DeleteExpression_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // CanExecute is left at its default of false when nothing is selected, which disables
            // Delete.
            if (CurrentExpression != null)
                e.CanExecute = true;
        }
    }
    /// <summary>
    /// Wraps each string so the grid has a property to show as a column.
    /// </summary>
    class IgnoredExpression
    {
        public string Expression { get; set; }
    }
}
