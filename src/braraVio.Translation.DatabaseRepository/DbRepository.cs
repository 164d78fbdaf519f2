/*
 * Stores translation records in a database table reached through an interop session, and keeps
 * per-add-on settings in database properties. Each record has fixed fields (ID, Identifier, AddOn,
 * Description, TechDescription) plus one text column per language. The constructor opens a
 * session, loads the translation table if it exists and builds the language list from its
 * non-system columns; that list then decides which columns are written, read and requested. Reads
 * and writes act on the table's current record, so Update, Delete and the Get methods first set an
 * active index and position with a Find call. A Translation's Id and IsDirty are set through their
 * non-public setters by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using braraVio.Interop.DbServer;
using braraVio.Translation.Core;
using braraVio.Translation.Core.Exceptions;
using Microsoft.Office.Interop.Word;

namespace braraVio.Translation.DatabaseRepository
{
	using Translation = braraVio.Translation.Core.Translation;
	using Table = braraVio.Interop.DbServer.Table;
	using Field = braraVio.Interop.DbServer.Field;
	using Property = braraVio.Interop.DbServer.Property;
	using Database = braraVio.Interop.DbServer.Database;
	using Application = Microsoft.Office.Interop.Word.Application;
	using Document = Microsoft.Office.Interop.Word.Document;

	public class DbRepository
	{
		/// <summary>
		/// Holds a new session when NewSession succeeds, otherwise the database passed to the
		/// constructor.
		/// </summary>
		private Database _database;
		/// <summary>
		/// Stays null when the table is absent at construction; a caller can later call
		/// SetTranslationTable and then ReadCultures to load it and its languages.
		/// </summary>
		private Table _translationTable;
		/// <summary>
		/// The order of this list fixes the language column order used by GetFieldsArray and by the
		/// array overload of ReadTranslation, so the two must stay in step.
		/// </summary>
		private List<CultureInfo> _languages;
		/// <summary>
		/// Null until the first GetWordMacroTemplateList call, which fills it and then reuses it.
		/// </summary>
		private List<Document> _wordMacroTemplates;

		public DbRepository(Database database)
		{
			if (database == null)
				throw new ArgumentNullException("database", "database is null");

			try
			{
				// If opening a separate session throws, the original database object is used
				// instead.
				_database = database.NewSession();
			}
			catch(Exception exDbNewSession)
			{
				_database = database;
			}

			try
			{
				// With no translation table, both fields stay null and the constructor returns
				// without reading cultures.
				if (!_database.Tables.IsItem(Definitions.TableName))
				{
					_translationTable = null;
					_languages = null;
					return;
				}

				SetTranslationTable();
			}
			catch (Exception exTranslationTable)
			{
				// Any failure while loading the table is thrown again as an ArgumentNullException
				// for the parameter name "table".
				throw new ArgumentNullException("table", string.Format("table {0} not exist or cannot be created.", Definitions.TableName));
			}
			
			try
			{
				// Runs only after _translationTable has been set, because it enumerates that
				// table's fields.
				ReadCultures();
			}
			catch (Exception exReadCultures)
			{
				throw;
			}
		}

		#region Cultures and Languages and dynamic table fields

		public void AddCulture(CultureInfo culture)
		{
			try
			{
				// The column is named by the culture's three-letter ISO name, so a German culture
				// gives a "deu" column; then the culture is added to the list and a persistent
				// variable "lt_Translation" plus that name is created with a request for that
				// column.
				_translationTable.Fields.Append(culture.ThreeLetterISOLanguageName, OrgDbFieldTypesEnum.orgDbText, 0);

				_languages.Add(culture);

				_database.Parser.PersistVars.Create("lt_Translation" + culture.ThreeLetterISOLanguageName, Missing.Value,
													_database.Tables[Definitions.TableName],
													_database.Parser.CreateRequest(
														Definitions.TableName + "->" + culture.ThreeLetterISOLanguageName,
														OrgDbCreateRequestEnum.orgDbCreateRequestOnce));
			}
			catch (Exception exAddCulture)
			{
				throw;
			}
		}

		public void ReadCultures()
		{
			// Keys are compared against lower-cased field names, so system columns match whatever
			// their case in the table.
			Dictionary<string, string> systemFields = Definitions.FieldNames;

			_languages = new List<CultureInfo>();

			foreach (Field dbField in _translationTable.Fields)
			{
				if (!systemFields.ContainsKey(dbField.Name.ToLower()))
				{
					// A code of 0 is skipped, so columns that are neither system fields nor
					// recognised language names add no culture.
					int languageCode = CultureIdentifier.GetCultureLCID(dbField.Name.ToLower());

					if (languageCode != 0)
						_languages.Add(new CultureInfo(languageCode));
				}
			}
		}

		public void DeleteCulture(CultureInfo culture)
		{
			try
			{
				// Drops the persistent variable, then the column, then the list entry, using the
				// same three-letter names that AddCulture created.
				_database.Parser.PersistVars["lt_Translation" + culture.ThreeLetterISOLanguageName].Drop();
				_translationTable.Fields[culture.ThreeLetterISOLanguageName].Drop();
				_languages.Remove(culture);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		#endregion

		public void Insert(Translation translation)
		{
			if (translation == null)
				throw new ArgumentNullException("translation", "translation is null.");

			if (!translation.IsNew)
				throw new InvalidOperationException(string.Format("Cannot insert translation with id \"{0}\" because translation already exists.", translation.Id));

			try
			{
				// The default record becomes the current record, the values are written into it,
				// and Insert then stores it as a new row.
				_translationTable.Record = (_translationTable.get_DefaultRecord(false));

				WriteTranslationValues(translation);
				_translationTable.Insert();

				// The ID read back after Insert is stored on the translation through its
				// non-public Id setter.
				SetTranslationId(translation, _translationTable.Fields["ID"].Value.ToString());

				ResetDirtyFlag(translation);
			}
			catch (Exception exInsertTranslation)
			{
				throw;
			}
		}

		public void Update(Translation translation)
		{
			if (translation == null)
				throw new ArgumentNullException("translation", "translation is null");

			try
			{
				// The ID index must be active before FindById; FindById throws
				// TranslationNotFoundException when no record is found, so Write only runs on a
				// located record.
				SetIdIndex();
				FindById(translation.Id);

				WriteTranslationValues(translation);
				_translationTable.Write();

				ResetDirtyFlag(translation);
			}
			catch (Exception exUpdateTranslation)
			{
				throw;
			}
		}

		public void Delete(Translation translation)
		{
			if (translation == null)
				throw new ArgumentNullException("translation", "translation is null");

			try
			{
				// A new translation has no stored record, so only its dirty flag is cleared.
				if (!translation.IsNew)
				{
					SetIdIndex();
					FindById(translation.Id);

					_translationTable.Delete();
				}

				ResetDirtyFlag(translation);
			}
			catch (Exception exDeleteTranslation)
			{
				throw;
			}
		}

		public void DeleteAll()
		{
			try
			{
				int result = 0;
				// The request "true" matches every record; the number deleted is written into
				// result.
				_translationTable.DeleteRecords(_database.Parser.CreateRequest("true"), out result);
			}
			catch (Exception exDeleteAllTranslation)
			{
				throw;
			}
		}

		private void WriteTranslationValues(Translation translation)
		{
			try
			{
				// The fixed columns are written by name, then one column per culture in _languages
				// from the translation's Translations entry for that culture.
				_translationTable.Fields["Identifier"].Value = translation.Identifier;
				_translationTable.Fields["Description"].Value = translation.Description;
				_translationTable.Fields["AddOn"].Value = translation.AddOn;
				_translationTable.Fields["TechDescription"].Value = translation.TechDescription;

				foreach (CultureInfo culture in _languages)
					_translationTable.Fields[culture.ThreeLetterISOLanguageName].Value = translation.Translations[culture];
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public Translation Duplicate(string translationId, string newIdentifier)
		{
			return Duplicate(translationId, newIdentifier, null);
		}

		public Translation Duplicate(string translationId, string newIdentifier, string addOn)
		{
			Translation newTranslation;

			// The non-short-circuit | evaluates both checks; if either value is null or empty, an
			// ArgumentException is thrown.
			if (string.IsNullOrEmpty(translationId) | string.IsNullOrEmpty(newIdentifier))
				throw new ArgumentException("Translation Id or new Identifier is nothing)");

			try
			{
				// Loads the source record as a fresh object, replaces its Identifier, and replaces
				// AddOn only when a non-null add-on is given.
				newTranslation = GetById(translationId);
				if (newTranslation == null)
					throw new TranslationNotFoundException(translationId);
				newTranslation.Identifier = newIdentifier;

				if (addOn != null)
					newTranslation.AddOn = addOn;

				// The Id is set to an empty string before Insert, which rejects translations whose
				// IsNew is false; Insert then assigns the new record's ID.
				ResetNewFlag(newTranslation);
				Insert(newTranslation);

				return newTranslation;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public Translation GetByIdentifier(string identifier)
		{
			try
			{
				// Switches to the Identifier index and searches without throwing, so an unknown
				// identifier yields null.
				if (!FindByIdentifier(identifier, false)) return null;

				return ReadTranslation();
			}
			catch (Exception exRead)
			{
				throw;
			}
		}

		public Translation GetById(string id)
		{
			try
			{
				// FindById searches the active index, so the ID index is set first in case an
				// identifier lookup left the Identifier index active.
				SetIdIndex();

				if (!FindById(id, false)) return null;

				return ReadTranslation();
			}
			catch (Exception exRead)
			{
				throw;
			}
		}

		public IList<Translation> GetAll()
		{
			try
			{
				List<Translation> translations = new List<Translation>();
				// An empty table skips the query and returns an empty list.
				if (_translationTable.RecCount > 0)
				{
					Array fieldsArray = GetFieldsArray();
					// GetValues fetches the columns listed by GetFieldsArray into a
					// two-dimensional array, fields in the first dimension and records in the
					// second; UBound of dimension 2 is the last record index, so 3 records give 2
					// and the loop runs i = 0..2.
					Array resultTable = _translationTable.GetValues(ref fieldsArray, -1,
						OrgDbGetValuesEnum.orgDbGetValuesOrderByATranslation, Missing.Value);

					translations = ReadTranslation((object[,])resultTable, Information.UBound(resultTable, 2));
				}
				return translations;
			}
			catch (Exception exReadAll)
			{
				throw;
			}
		}

		//Start from ActiveRecord!!!
		private Translation ReadTranslation()
		{
			try
			{
				// Reads the current record, so a caller must first position it with FindById or
				// FindByIdentifier.
				Translation tempTranslation = new Translation();

				SetTranslationId(tempTranslation, Conversions.ToString(_translationTable.Fields["Id"].Value));
				tempTranslation.Identifier = Conversions.ToString(_translationTable.Fields["Identifier"].Value);
				tempTranslation.AddOn = Conversions.ToString(_translationTable.Fields["AddOn"].Value);
				tempTranslation.Description = Conversions.ToString(_translationTable.Fields["Description"].Value);
				tempTranslation.TechDescription = Conversions.ToString(_translationTable.Fields["TechDescription"].Value);

				// One entry per culture in _languages, taken from that culture's column.
				foreach (CultureInfo culture in _languages)
					tempTranslation.Translations.Add(culture,
						_translationTable.Fields[culture.ThreeLetterISOLanguageName].Value.ToString());

				// Clears the dirty flag so the object read back counts as unchanged.
				ResetDirtyFlag(tempTranslation);

				return tempTranslation;
			}
			catch (Exception exReadTranslation)
			{
				throw;
			}
		}

		/// <summary>
		/// Rows 0 to 4 hold ID, Identifier, AddOn, Description and TechDescription, matching
		/// GetFieldsArray; row 5 + u holds the language at _languages[u].
		/// </summary>
		private List<Translation> ReadTranslation(object[,] translationArray, int translationCount)
		{
			try
			{
				List<Translation> translationList = new List<Translation>();

				for (int i = 0; i <= translationCount; i++)
				{
					Translation tempTranslation = new Translation();

					SetTranslationId(tempTranslation, Conversions.ToString(translationArray[0, i]));
					tempTranslation.Identifier = Conversions.ToString(translationArray[1, i]);
					tempTranslation.AddOn = Conversions.ToString(translationArray[2, i]);
					tempTranslation.Description = Conversions.ToString(translationArray[3, i]);
					tempTranslation.TechDescription = Conversions.ToString(translationArray[4, i]);

					// The upper bound of dimension 1 minus 5 gives the last language index; with
					// two languages there are 7 rows, UBound is 6 and u runs 0..1.
					for (int u = 0; u <= Information.UBound(translationArray, 1) - 5; u++)
					{
						tempTranslation.Translations.Add(_languages[u],
														 Conversions.ToString(translationArray[5 + u, i]));
					}

					ResetDirtyFlag(tempTranslation);

					translationList.Add(tempTranslation);
				}

				return translationList;
			}
			catch (Exception exReadTranslation)
			{
				throw;
			}
		}

		public int Count()
		{
			try
			{
				return _translationTable.RecCount;
			}
			catch (Exception exCount)
			{
				throw;
			}
		}

		/// <summary>
		/// Returns the repository's own list, so changes made by the caller also change the
		/// languages used for reading and writing.
		/// </summary>
		public List<CultureInfo> GetCulturesList()
		{
			return _languages;
		}

		#region Helper methods and AdhoqDll Functions

		public bool HasTranslationTable()
		{
			if (_database.Tables.IsItem(Definitions.TableName))
				return true;
			
			return false;
		}

		public bool HasTranslationCustomFunction()
		{
			if (_database.Parser.CustomFunctions.IsItem(Definitions.CustomFunctionTranslationName))
				return true;
			
			return false;
		}

		public void SetTranslationTable()
		{
			//result : exception to be handled by external caller

			try
			{
				// Any exception from the lookup goes back to the caller, such as the constructor,
				// which converts it.
				_translationTable = _database.Tables[Definitions.TableName];
			}
			catch(Exception exTranslationTable)
			{
				throw;
			}
		}

		public List<string> GetAddOnList()
		{
			List<string> addOnList = new List<string>();
			foreach (Property databaseProperty in _database.Properties)
			{
				// Matches property names ending in "_version" in any case and longer than 8
				// characters, and keeps the upper-cased prefix: "Office_Version" yields "OFFICE",
				// while a name of exactly "_version" is ignored.
				if ((Strings.Right(databaseProperty.Name, 8).ToLower() == "_version") && (Strings.Len(databaseProperty.Name) > 8))
					addOnList.Add(Strings.Left(databaseProperty.Name, Strings.Len(databaseProperty.Name) - 8).ToUpper());
			}

			return addOnList;
		}

		public List<Document> GetWordMacroTemplateList()
		{
			if(_wordMacroTemplates == null)
			{
				// we cache the list of loaded wordmacrotemplates
				_wordMacroTemplates = new List<Document>();

				// The database file's directory is the base for template entries that start with
				// ".".
				FileInfo databaseFile = new FileInfo(_database.FileName);

				try
				{
					//for Words connection we want to avoid any trouble
					Application wordApp = new Application();
					// Turns off Word's alert dialogs so opening and saving run without prompts.
					wordApp.DisplayAlerts = WdAlertLevel.wdAlertsNone;

					List<string> documentList = new List<string>();

					if (_database.Properties.IsItem("WordMacroTemplates"))
					{
						try
						{
							// The property holds semicolon-separated paths; a COMException while
							// reading it leaves the list empty.
							documentList = ((string)_database.Properties["WordMacroTemplates"].Value).Split(new[] { ';' }).ToList();
						}
						catch (COMException)
						{
						}
					}


					foreach (string documentString in documentList)
					{
						string fullPath;

						// A leading "." is replaced by the database directory, so with directory D
						// the entry ".\a.dotm" becomes D + "\a.dotm"; other entries are used as
						// given.
						if (documentString.StartsWith("."))
							fullPath = databaseFile.Directory + documentString.Substring(1);
						else
							fullPath = documentString;

						FileInfo documentFile = new FileInfo(fullPath);

						if (documentFile.Exists)
						{
							try
							{
								// Each existing file is opened writable and saved under its own
								// name, and the open document is kept in the cache; a file that
								// fails to open or save is skipped.
								Document containsWordMakros = wordApp.Documents.Open(documentFile.FullName, ReadOnly: false);
								((_Document)containsWordMakros).SaveAs(FileName: documentFile.FullName);

								_wordMacroTemplates.Add(containsWordMakros);
							}
							catch
							{
							}
						}
					}


					// Word is quit and released only when no template was loaded; otherwise it
					// stays running, because the cached documents belong to it.
					if (_wordMacroTemplates.Count == 0)
					{
						((_Application)wordApp).Quit();

						// ReleaseComObject is repeated until the reference count reaches zero, and
						// the collection passes then let the runtime wrappers be finalized.
						while (Marshal.IsComObject(wordApp) && Marshal.ReleaseComObject(wordApp) != 0)
						{
						}

						GC.Collect();
						GC.WaitForPendingFinalizers();

					}
				}
				catch (COMException)
				{
				}
			}

			// The list is cached even when empty, so later calls do not try to load the templates
			// again.
			return _wordMacroTemplates;
		}

		public CultureInfo GetDefaultLanguage(string addOn)
		{
			string defaultLanguageIdentifier;

			try
			{
				// addOn must not be null because Trim is called on it; a blank add-on becomes
				// "OFFICE", giving the property key "OFFICE_DefaultLanguage".
				if (string.IsNullOrEmpty(addOn.Trim()))
					addOn = "OFFICE";

				defaultLanguageIdentifier = addOn + "_DefaultLanguage";

				if (!_database.Properties.IsItem(defaultLanguageIdentifier))
					_database.Properties.Create(defaultLanguageIdentifier, "eng");

				// A missing property is first created with "eng", so an add-on with no setting
				// reports that language.
				return new CultureInfo(CultureIdentifier.GetCultureLCID(_database.Properties[defaultLanguageIdentifier].Value.ToString()));
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void SetDefaultLanguage(string addOn, CultureInfo language)
		{
			// A null language is ignored and nothing is stored.
			if (language == null) return;

			string defaultLanguageIdentifier;

			try
			{
				if (string.IsNullOrEmpty(addOn.Trim()))
					addOn = "OFFICE";

				defaultLanguageIdentifier = addOn + "_DefaultLanguage";

				if (!_database.Properties.IsItem(defaultLanguageIdentifier))
				{
					// Stores the three-letter ISO name, the same form that GetDefaultLanguage
					// turns back into a culture.
					_database.Properties.Create(defaultLanguageIdentifier, language.ThreeLetterISOLanguageName);
				}
				else
				{
					_database.Properties[defaultLanguageIdentifier].Value = language.ThreeLetterISOLanguageName;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		#endregion

		#region Db Commands ... private methods

		/// <summary>
		/// Find searches the active index, so this switches to the Identifier index and reuses
		/// FindById; the Identifier index stays active afterwards.
		/// </summary>
		public bool FindByIdentifier(string identifier, bool throwOnNotFound)
		{
			SetIdentifierIndex();
			return FindById(identifier, throwOnNotFound);
		}

		public List<string> GetNotTransformableExpressions(string addOn)
		{
			string ignoreIdentifier;
			List<string> ignoreExpressions = new List<string>();

			try
			{
				// A blank add-on becomes "Office", giving the key "Office_TranslationIgnore";
				// addOn must not be null.
				if (string.IsNullOrEmpty(addOn.Trim()))
					addOn = "Office";
				ignoreIdentifier = addOn + "_TranslationIgnore";

				if (_database.Properties.IsItem(ignoreIdentifier))
				{
					// The property value is the XML that XmlSerializer writes for a List<string>,
					// as produced by the add and remove methods.
					XmlSerializer serializer = new XmlSerializer(ignoreExpressions.GetType());
					StringReader stringReader = new StringReader(_database.Properties[ignoreIdentifier].Value.ToString());

					ignoreExpressions = (List<string>)serializer.Deserialize(stringReader);
				}

				return ignoreExpressions;
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void AddNotTransformableExpression(string addOn, string expression)
		{
			string ignoreIdentifier;
			StringWriter stringWriter = new StringWriter();
			List<string> ignoreExpressions = new List<string>();
			XmlSerializer serializer = new XmlSerializer(ignoreExpressions.GetType());

			try
			{
				if (string.IsNullOrEmpty(addOn.Trim()))
					addOn = "Office";

				ignoreIdentifier = addOn + "_TranslationIgnore";

				//if does not exist .create
				if (!_database.Properties.IsItem(ignoreIdentifier))
					_database.Properties.Create(ignoreIdentifier, "");
				else
					ignoreExpressions = GetNotTransformableExpressions(addOn);

				// An absent property is first created with an empty value; an expression already
				// in the list returns without writing anything back.
				if (!ignoreExpressions.Contains(expression))
					ignoreExpressions.Add(expression);
				else
					return;

				//Write the list of ignored expressions to the database
				serializer.Serialize(stringWriter, ignoreExpressions);
				_database.Properties[ignoreIdentifier].Value = stringWriter.ToString();
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public void RemoveNotTransformableExpression(string addOn, string expression)
		{
			string ignoreIdentifier;
			StringWriter stringWriter = new StringWriter();
			List<string> ignoreExpressions = new List<string>();
			XmlSerializer serializer = new XmlSerializer(ignoreExpressions.GetType());

			try
			{
				if (string.IsNullOrEmpty(addOn.Trim()))
					addOn = "Office";

				ignoreIdentifier = addOn + "_TranslationIgnore";

				//if exists
				if (_database.Properties.IsItem(ignoreIdentifier))
					ignoreExpressions = GetNotTransformableExpressions(addOn);

				// When the property is absent the list stays empty, so nothing is removed and
				// nothing is written.
				if (ignoreExpressions.Contains(expression))
					ignoreExpressions.Remove(expression);
				else
					return;

				//Write the list of ignored expressions to the database
				serializer.Serialize(stringWriter, ignoreExpressions);
				_database.Properties[ignoreIdentifier].Value = stringWriter.ToString();
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		private void ResetDirtyFlag(Translation translation)
		{
			try
			{
				// IsDirty has a non-public setter, so it is called through reflection.
				PropertyInfo isDirtyProperty = typeof (Translation).GetProperty("IsDirty");
				MethodInfo setDirtyPropertyForTranslation = isDirtyProperty.GetSetMethod(nonPublic: true);

				setDirtyPropertyForTranslation.Invoke(translation, new object[] { /* value: */ false});
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		private void ResetNewFlag(Translation translation)
		{
			try
			{
				// Sets Id to an empty string through its non-public setter, so Duplicate can
				// insert the copy as a new record.
				PropertyInfo idProperty = typeof (Translation).GetProperty("Id");
				MethodInfo setIdPropertyForTranslation = idProperty.GetSetMethod(nonPublic: true);

				setIdPropertyForTranslation.Invoke(translation, new object[] { /* value: */ ""});
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		private void SetTranslationId(Translation translation, string id)
		{
			try
			{
				PropertyInfo idProperty = typeof (Translation).GetProperty("Id");
				MethodInfo setIdPropertyForTranslation = idProperty.GetSetMethod(nonPublic: true);

				setIdPropertyForTranslation.Invoke(translation, new object[] { /* value: */ id});
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		private void SetIdIndex()
		{
			try
			{
				// The ID index is used by Update, Delete and GetById.
				_translationTable.Indexes.SetActiveIndex("ID");
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		private bool FindById(string id)
		{
			return FindById(id, true);
		}

		private bool FindById(string id, bool throwOnNotFound)
		{
			try
			{
				// With throwOnNotFound set, a failed search raises TranslationNotFoundException;
				// otherwise it returns false.
				if (!_translationTable.Find(id, OrgDbNavEnum.orgDbNavSoftSeek))
				{
					if (throwOnNotFound)
						throw new TranslationNotFoundException(id);

					return false;	
				}

				return true;
			}
			catch (Exception exFindById)
			{
				throw;
			}
		}

		private bool FindByIdentifier(string identifier)
		{
			return FindByIdentifier(identifier, true);
		}

		private void SetIdentifierIndex()
		{
			try
			{
				_translationTable.Indexes.SetActiveIndex("Identifier");
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		private object[] GetFieldsArray()
		{
			try
			{
				List<Object> returnObjects = new List<Object>();

				// This order must match the rows read by the array overload of ReadTranslation:
				// ID, Identifier, AddOn, Description and TechDescription, then the languages in
				// _languages order.
				returnObjects.Add(_translationTable.Fields["ID"]);
				returnObjects.Add(_translationTable.Fields["Identifier"]);
				returnObjects.Add(_translationTable.Fields["AddOn"]);
				returnObjects.Add(_translationTable.Fields["Description"]);
				returnObjects.Add(_translationTable.Fields["TechDescription"]);

				foreach (CultureInfo culture in _languages)
					returnObjects.Add((_translationTable.Fields[culture.ThreeLetterISOLanguageName]));

				return returnObjects.ToArray();
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		#endregion
	}
}
