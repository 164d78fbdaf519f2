/*
 * Keeps five check boxes in step with a five-character string of ones and zeros, and passes every
 * box click on as one filter-changed event. LoadPreferences reads characters 0 to 4 in the order
 * Id, Identifier, AddOn, Description, TDescription, and SavePreferences writes them in that same
 * order, so both must change together. Each Click handler goes through FilterChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace braraVio.Translation.Gui
{
	/// <summary>
	/// Interaction logic for TranslationGridFilter.xaml
	/// </summary>
	public partial class TranslationGridFilter : UserControl
	{
		// Fires when any of the filter changes
		public event EventHandler<RoutedEventArgs> TranslationGridFilterChanged;

		public TranslationGridFilter()
		{
			this.InitializeComponent();
		}

		public void LoadPreferences(string checkSequence)
		{
			// Shorter strings leave every box as it is, and characters after the fifth are
			// ignored; for example "10110" checks Id, AddOn and Description only.
			if (checkSequence.Length < 5) return;

			if (checkSequence.Substring(0, 1) == "1")
				chkId.IsChecked = true;
			else
				chkId.IsChecked = false;

			if (checkSequence.Substring(1, 1) == "1")
				chkIdentifier.IsChecked = true;
			else
				chkIdentifier.IsChecked = false;

			if (checkSequence.Substring(2, 1) == "1")
				chkAddOn.IsChecked = true;
			else
				chkAddOn.IsChecked = false;

			if (checkSequence.Substring(3, 1) == "1")
				chkDescription.IsChecked = true;
			else
				chkDescription.IsChecked = false;

			if (checkSequence.Substring(4, 1) == "1")
				chkTDescription.IsChecked = true;
			else
				chkTDescription.IsChecked = false;
		}


		public string SavePreferences()
		{
			// Appending to null gives plain "1" or "0", so the result always has five characters;
			// an indeterminate box counts as "0".
			string checkSequence = null;

			if (chkId.IsChecked == true)
				checkSequence = checkSequence + "1";
			else
				checkSequence = checkSequence + "0";

			if (chkIdentifier.IsChecked == true)
				checkSequence = checkSequence + "1";
			else
				checkSequence = checkSequence + "0";

			if (chkAddOn.IsChecked == true)
				checkSequence = checkSequence + "1";
			else
				checkSequence = checkSequence + "0";

			if (chkDescription.IsChecked == true)
				checkSequence = checkSequence + "1";
			else
				checkSequence = checkSequence + "0";

			if (chkTDescription.IsChecked == true)
				checkSequence = checkSequence + "1";
			else
				checkSequence = checkSequence + "0";

			return checkSequence;
		}

		private void FilterChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				// With no subscribers nothing is raised; an exception from a handler is shown in
				// the error window instead of leaving the click handler.
				if (TranslationGridFilterChanged != null)
				{
					this.TranslationGridFilterChanged(this, e);
				}
			}
			catch (Exception ex)
			{
				ErrorWindow.ShowErrorWindow(ex);
			}
		}
		private void chkIdentifier_Click(object sender, RoutedEventArgs e)
		{
			FilterChanged(sender, e);
		}
		private void chkAddOn_Click(object sender, RoutedEventArgs e)
		{
			FilterChanged(sender, e);
		}
		private void chkId_Click(object sender, RoutedEventArgs e)
		{
			FilterChanged(sender, e);
		}
		private void chkDescription_Click(object sender, RoutedEventArgs e)
		{
			FilterChanged(sender, e);
		}
		private void chkTDescription_Click(object sender, RoutedEventArgs e)
		{
			FilterChanged(sender, e);
		}
	}

}
