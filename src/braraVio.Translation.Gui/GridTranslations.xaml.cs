/*
 * Shows stored text entries from a DbRepository in an editable grid, with fixed metadata columns
 * plus one column for each of two chosen cultures. Initialize must supply the repository, and
 * PrimaryCulture and SecondaryCulture must be set before RefreshTranslations is called.
 * RefreshTranslations loads every entry, stamps both cultures onto each one, rebuilds the columns
 * from the first entry and binds the collection. Every edit path (cell edit end and both text box
 * LostFocus handlers) sends the selected entry through InsertUpdateTranslation, so each change is
 * written at once. The Translate menu item fills the selected row's secondary text by machine
 * translation and saves it, and column widths are kept in UserPreferences whenever columns are
 * rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Collections;
using System.ComponentModel;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using braraVio.Translation.Core;
using braraVio.Translation.DatabaseRepository;
using Google.API.Translate;
using TranslationClass = braraVio.Translation.Core.Translation;
using Language = Google.API.Translate.Language;
using System.Windows;

namespace braraVio.Translation.Gui
{
	/// <summary>
	/// Interaktionslogik für GridTranslations.xaml
	/// </summary>
	public partial class GridTranslations : UserControl
	{
		/// <summary>
		/// Set only by Initialize. RefreshTranslations, RefreshTranslation and
		/// InsertUpdateTranslation all read it, so Initialize must succeed before any of them runs.
		/// </summary>
		private DbRepository _dbRepository = null;
		/// <summary>
		/// Backing fields for PrimaryCulture and SecondaryCulture. They are copied onto loaded
		/// entries and decide which language columns exist and which language pair is translated.
		/// </summary>
		private CultureInfo _primaryCulture = null;
		private CultureInfo _secondaryCulture = null;
		/// <summary>
		/// Replaced as a whole by RefreshTranslations, and changed in place by RefreshTranslation.
		/// </summary>
		private ObservableCollection<braraVio.Translation.Core.Translation> _currentTranslations;
		/// <summary>
		/// Subscribers of CurrentTranslationsChanged. The CurrentTranslations setter invokes it
		/// with the new collection as sender and null arguments.
		/// </summary>
		private EventHandler<System.EventArgs> _currentTranslationsChanged;
		/// <summary>
		/// Subscribers of ShowTranslationGridColumns. RefreshTranslations invokes it with null
		/// sender and arguments after it binds a non-empty list.
		/// </summary>
		private EventHandler _showGridTransColumns;

		/// <summary>
		/// The explicit accessors keep subscribers in _currentTranslationsChanged through
		/// Delegate.Combine and Remove. Removing a handler that was never added leaves the list
		/// unchanged.
		/// </summary>
		public event EventHandler<EventArgs> CurrentTranslationsChanged
		{
			add
			{
				_currentTranslationsChanged = (EventHandler<System.EventArgs>)System.Delegate.Combine(_currentTranslationsChanged, value);
			}
			remove
			{
				_currentTranslationsChanged = (EventHandler<EventArgs>)System.Delegate.Remove(_currentTranslationsChanged, value);
			}
		}

		public event EventHandler ShowTranslationGridColumns
		{
			add
			{
				_showGridTransColumns = (EventHandler)System.Delegate.Combine(_showGridTransColumns, value);
			}
			remove
			{
				_showGridTransColumns = (EventHandler)System.Delegate.Remove(_showGridTransColumns, value);
			}
		}

		public GridTranslations()
		{
			InitializeComponent();
			//Events herstellen

			this.GridTranslationsControl.AddHandler(UIElement.MouseRightButtonDownEvent, new MouseButtonEventHandler(this.GridViewTranslations_MouseRightButtonDown), true);
			// Both handlers are registered with handledEventsToo set to true, so the row under the
			// pointer is still selected when grid cells have already marked the click handled.
			// Either mouse button selects the clicked row before the context menu or an edit acts
			// on CurrentTranslation.
			this.GridTranslationsControl.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(this.GridViewTranslations_MouseRightButtonDown), true);
		}
		/// <summary>
		/// A null repository is reported through ErrorWindow instead of being thrown to the caller,
		/// and any earlier repository stays in place.
		/// </summary>
		public void Initialize(DbRepository dbRepository)
		{
			try
			{
				if (dbRepository == null)
				{
					throw new ArgumentNullException("dbRepository", "dbRepository is null.");
				}
				_dbRepository = dbRepository;
			}
			catch (System.Exception ex)
			{
				ErrorWindow.ShowErrorWindow(ex);
			}
		}

		public void RefreshTranslations()
		{
			/// <summary>
			/// Refreshes and initializes all grid translations and displays the grid columns accordingly.
			/// </summary>
			IList<braraVio.Translation.Core.Translation> translations = _dbRepository.GetAll();
			// A new collection instance always differs by reference, so this assignment raises
			// CurrentTranslationsChanged.
			CurrentTranslations = new ObservableCollection<braraVio.Translation.Core.Translation>(translations);
			// Stamping must come before AddColumnsToGridView, which reads the cultures from the
			// first entry to decide whether each language column is created.
			SetTranslationPair();
			// When the repository returns no entries, the old columns and ItemsSource stay as they
			// were and ShowTranslationGridColumns is not raised.
			if (CurrentTranslations.Count > 0)
			{
				AddColumnsToGridView(CurrentTranslations[0]);
				GridViewTranslations.ItemsSource = CurrentTranslations;
				_showGridTransColumns(null, null);
			}


		}

		public void SaveColumnsWidth()
		{
			UserPreferences prefs = new UserPreferences();

			foreach (Telerik.Windows.Controls.GridViewColumn column in GridViewTranslations.Columns)
			{
				// Columns are matched by the UniqueName values that AddColumnsToGridView assigns.
				// A column that was not built, such as SecondaryCulture when no second culture is
				// set, writes nothing, so that preference keeps the value a fresh UserPreferences
				// starts with.
				switch (column.UniqueName)
				{
					case "ID":
						prefs.WId = column.Width.Value;
						break;
					case "Identifier":
						prefs.WIdentifier = column.Width.Value;
						break;
					case "AddOn":
						prefs.WAddon = column.Width.Value;
						break;
					case "Description":
						prefs.WDescription = column.Width.Value;
						break;
					case "TechDescription":
						prefs.WTechDescription = column.Width.Value;
						break;
					case "PrimaryCulture":
						prefs.WPrimaryCulture = column.Width.Value;
						break;
					case "SecondaryCulture":
						prefs.WSecondaryCulture = column.Width.Value;
						break;
				}
			}
			prefs.Save();
		}


		// Die Übersetzungen kennen jetzt die ausgewählten Kombinationen, z.B. Deutsch - Englisch
		private void SetTranslationPair()
		{
			// Every entry gets the same culture pair, so all rows agree with the columns built
			// from the first entry.
			foreach (braraVio.Translation.Core.Translation translation in this.CurrentTranslations)
			{
				translation.PrimaryCulture = this.PrimaryCulture;
				translation.SecondaryCulture = this.SecondaryCulture;
			}
		}

		/// <summary>
		/// Specified translation is refreshed from database and returned to caller.
		/// </summary>
		/// <param name="oldTranslation"></param>
		/// <returns></returns>
		private braraVio.Translation.Core.Translation RefreshTranslation(TranslationClass oldTranslation)
		{
			// Reloads the stored state by Id and restamps the current cultures, because a freshly
			// loaded entry does not carry the grid's language pair.
			TranslationClass newTranslation = _dbRepository.GetById(oldTranslation.Id);
			if (newTranslation != null)
			{
				newTranslation.PrimaryCulture = PrimaryCulture;
				newTranslation.SecondaryCulture = SecondaryCulture;
			}
			//change the translation of the current translation wrapper
			int position = CurrentTranslations.IndexOf(oldTranslation);
			//this remove(for update not neccessary) is needed to update de UI / gridview
			CurrentTranslations.Remove(oldTranslation);
			// Removing and then inserting at the same index replaces the row in place. If the old
			// entry was not in the list (position -1), the new one is returned but not added.
			if (position >= 0 && newTranslation != null)
				CurrentTranslations.Insert(position, newTranslation);
			return newTranslation;
		}

		private void AddColumnsToGridView(braraVio.Translation.Core.Translation translation)
		{
			/// <summary>
			/// This routine does not insert any data into the current grid!!!
			/// All grid columns are resetted. Specifie one translation that contains secondary and primary culture.
			/// Insert the preferences widths from user stored user profile.
			/// </summary>
			/// <remarks></remarks>
			SaveColumnsWidth(); //persist last existing columns width

			// SaveColumnsWidth runs before the columns are cleared, so widths the user has just
			// dragged are stored and then read back here.
			UserPreferences prefs = new UserPreferences();

			//the grid view columns
			GridViewTranslations.Columns.Clear();
			GridViewDataColumn column = new GridViewDataColumn();
			column.Header = "ID";
			column.UniqueName = "ID";
			column.DataMemberBinding = new Binding("Id");
			// ID and Identifier are one-way and cannot be edited, and ID is also marked read-only.
			column.DataMemberBinding.Mode = BindingMode.OneWay;
			column.Width = new GridViewLength(prefs.WId);
			column.IsReadOnly = true;
			column.IsGroupable = false;
			GridViewTranslations.Columns.Add(column);

			column = new GridViewDataColumn();
			column.Header = "Identifier";
			column.UniqueName = "Identifier";
			column.DataMemberBinding = new Binding("Identifier");
			column.DataMemberBinding.Mode = BindingMode.OneWay;
			column.Width = new GridViewLength(prefs.WIdentifier);
			column.IsGroupable = false;
			GridViewTranslations.Columns.Add(column);

			column = new GridViewDataColumn();
			column.Header = "AddOn";
			column.UniqueName = "AddOn";
			column.DataMemberBinding = new Binding("AddOn");
			column.DataMemberBinding.Mode = BindingMode.OneWay;
			column.Width = new GridViewLength(prefs.WAddon);
			// The count aggregate shows the number of rows, with this caption, in the grid's
			// aggregate display for the AddOn column.
			column.AggregateFunctions.Add(new CountFunction() { Caption = "Translation count: " });
			GridViewTranslations.Columns.Add(column);

			column = new GridViewDataColumn();
			column.Header = "Description";
			column.UniqueName = "Description";
			column.DataMemberBinding = new Binding("Description");
			// Description and TechDescription are two-way, so an edit writes back to the entry,
			// and CellEditEnded then saves it.
			column.DataMemberBinding.Mode = BindingMode.TwoWay;
			column.Width = new GridViewLength(prefs.WDescription);
			GridViewTranslations.Columns.Add(column);

			column = new GridViewDataColumn();
			column.Header = "Technical description";
			column.UniqueName = "TechDescription";
			column.DataMemberBinding = new Binding("TechDescription");
			column.DataMemberBinding.Mode = BindingMode.TwoWay;
			column.Width = new GridViewLength(prefs.WTechDescription);
			GridViewTranslations.Columns.Add(column);

			// A language column is built only when its culture is set. For de-DE the header reads
			// "German (Germany)" and Name is "deu".
			if (translation.PrimaryCulture != null)
			{
				column = new GridViewDataColumn();
				column.Header = translation.PrimaryCulture.EnglishName;
				column.Name = translation.PrimaryCulture.ThreeLetterISOLanguageName;
				column.UniqueName = "PrimaryCulture";
				column.DataMemberBinding = new Binding("PrimaryTranslation");
				column.DataMemberBinding.Mode = BindingMode.TwoWay;
				column.CellStyle = (Style)FindResource("FirstCultureCellStyle");
				// The templates' text boxes save on LostFocus, so typing in a language cell is
				// stored without a separate cell-edit commit.
				column.CellTemplate = (DataTemplate)FindResource("EditableCellTemplatePrimary");
				column.Width = new GridViewLength(prefs.WPrimaryCulture);
				GridViewTranslations.Columns.Add(column);
			}

			if (translation.SecondaryCulture != null)
			{
				column = new GridViewDataColumn();
				column.Header = translation.SecondaryCulture.EnglishName;
				column.Name = translation.SecondaryCulture.ThreeLetterISOLanguageName;
				column.UniqueName = "SecondaryCulture";
				column.DataMemberBinding = new Binding("SecondaryTranslation");
				column.DataMemberBinding.Mode = BindingMode.TwoWay;
				column.CellTemplate = (DataTemplate)FindResource("EditableCellTemplateSecondary");
				column.Width = new GridViewLength(prefs.WSecondaryCulture);
				GridViewTranslations.Columns.Add(column);
			}

			try
			{
				// Layout errors are swallowed so that rebuilding the columns never aborts
				// RefreshTranslations.
				GridViewTranslations.UpdateLayout();
			}
			catch
			{
			}
		}
		//AddColumnsToGridView

		private void InsertUpdateTranslation(braraVio.Translation.Core.Translation translation)
		{
			/// <summary>
			/// Translation is an insert or is an update based on repository.
			/// </summary>
			/// <param name="translation"></param>
			/// <remarks></remarks>

			if (translation == null)
			{
			}
			else
			{
				try
				{
					// IsNew picks insert or update. Exceptions go back to the UI handlers, which
					// show them in ErrorWindow. A null entry (no row selected) does nothing.
					if (translation.IsNew)
						_dbRepository.Insert(translation);
					else
						_dbRepository.Update(translation);
				}
				catch (System.Exception)
				{
					throw;
				}
			}
		}

		private void TranslateTranslation()
		{
			string translationstring = null;
			try
			{
				var translationClient = new TranslateClient("http://code.google.com");
				// The Name values are converted to the translation library's Language type, so the
				// pair follows whatever cultures the grid was given.
				Language primLang = (Language)this.PrimaryCulture.Name;
				Language secLang = (Language)this.SecondaryCulture.Name;
				string primTranslation = CurrentTranslation.PrimaryTranslation;
				// A leading ampersand marks a keyboard access key. It is removed before
				// translating and added back in front of the result: "&Save" translates "Save",
				// then becomes "&" plus the translated text, so the access key moves to the first
				// letter.
				if (!string.IsNullOrEmpty(primTranslation) && primTranslation.Substring(0, 1) == "&")
				{
					primTranslation = primTranslation.Substring(1);
					translationstring = translationClient.Translate(primTranslation, primLang, secLang);
					translationstring = '&' + translationstring;
				}
				else
				{
					translationstring = translationClient.Translate(primTranslation, primLang, secLang);
				}
				// An empty or null result leaves the secondary text unchanged and saves nothing.
				if (!string.IsNullOrEmpty(translationstring))
				{
					CurrentTranslation.SecondaryTranslation = translationstring; //automapped from trans to proptrans
					InsertUpdateTranslation(CurrentTranslation);
				}
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Walks up the visual tree from the clicked element to its GridViewRow. Clicks on headers
		/// or empty space find no row and change nothing.
		/// </summary>
		private void SelectClickedRow(object sender, FrameworkElement senderElement)
		{
			// Determine the parent grid view row of the currently right clicked cell, i.e. mouse position
			var item = senderElement.ParentOfType<GridViewRow>();
			if (item != null)
				item.IsSelected = item.IsCurrent = true;
		}

		public CultureInfo PrimaryCulture
		{
			get
			{
				return _primaryCulture;
			}
			set
			{
				_primaryCulture = value;
			}
		}

		public CultureInfo SecondaryCulture
		{
			get
			{
				return _secondaryCulture;
			}
			set
			{
				_secondaryCulture = value;
			}
		}

		/// <summary>
		/// Returns the selected item if it is a Translation, otherwise null. It is null when
		/// nothing is selected, which makes InsertUpdateTranslation do nothing.
		/// </summary>
		public braraVio.Translation.Core.Translation CurrentTranslation
		{
			get
			{
				// Returns the selected translation item
				if (this.GridViewTranslations == null)
				{
					return null;
				}
				else if (this.GridViewTranslations.SelectedItem == null)
				{
					return null;
				}
				else
				{
					return this.GridViewTranslations.SelectedItem as braraVio.Translation.Core.Translation;
				}
			}
			// The value must be non-null and already in CurrentTranslations. Failures in setting
			// CurrentItem or in ScrollIntoView are ignored, so the selection set just before still
			// stands.
			set
			{
				if (value == null)
					throw new System.ArgumentNullException("value", "value is null.");


				// If translation is not in list, too bad
                if (!this.CurrentTranslations.Contains(value))
					throw new System.ApplicationException("Translation " + value.ToString() + " is not in the list CurrentTranslations.");

				// ...now select it
				this.GridViewTranslations.SelectedItem = value;
				try
				{
					this.GridViewTranslations.CurrentItem = value;
					this.GridViewTranslations.ScrollIntoView(this.GridViewTranslations.CurrentItem);
				}
				catch (System.Exception)
				{
					//small bug in the gridview dll
				}
			}

		}

		public ObservableCollection<braraVio.Translation.Core.Translation> CurrentTranslations
		{
			get
			{
				return _currentTranslations;
			}
			set
			{
				// Assigning the same instance again raises nothing. In-place changes to the
				// collection never raise this event.
				if (!ReferenceEquals(value, _currentTranslations))
				{
					_currentTranslations = value;
					// Raise CurrentTranslationsChanged event
                    if (_currentTranslationsChanged != null)
                        _currentTranslationsChanged(value, null);
				}
			}
		}

		public bool HasCurrentTranslation
		{
			get
			{
				// A current translation is selected when object is not null
				return CurrentTranslation == null ? false : true;
			}
		}

		/// <summary>
		/// The saved entry is the selected row, which the mouse handlers set to the row that was
		/// clicked.
		/// </summary>
		private void GridViewTranslations_CellEditEnded(object sender, GridViewCellEditEndedEventArgs e)
		{
			try
			{
				InsertUpdateTranslation(this.CurrentTranslation);
			}
			catch (System.Exception ex)
			{
				ErrorWindow.ShowErrorWindow(ex);
			}
		}

		/// <summary>
		/// Any failure in the translation call or the following save is shown in ErrorWindow
		/// instead of being propagated.
		/// </summary>
		private void mnuTranslate_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				TranslateTranslation();
			}
			catch (System.Exception ex)
			{
				ErrorWindow.ShowErrorWindow(ex);
			}
		}

		private void GridViewTranslations_MouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			FrameworkElement senderElement = (FrameworkElement)e.OriginalSource;
			SelectClickedRow(sender, senderElement);
		}

		/// <summary>
		/// Saves the selected entry on every focus loss, even when the text did not change, so
		/// unchanged entries are written again.
		/// </summary>
		private void TextBoxPrimary_LostFocus(object sender, RoutedEventArgs e)
		{
			try
			{
				InsertUpdateTranslation(this.CurrentTranslation);
			}
			catch (System.Exception ex)
			{
				ErrorWindow.ShowErrorWindow(ex);
			}
		}

		private void TextBoxSecondary_LostFocus(object sender, RoutedEventArgs e)
		{
			try
			{
				InsertUpdateTranslation(this.CurrentTranslation);
			}
			catch (System.Exception ex)
			{
				ErrorWindow.ShowErrorWindow(ex);
			}
		}
	}
}
