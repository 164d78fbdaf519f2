/*
 * Makes sure a database has everything the translation feature needs: the custom functions, the VB
 * module, the translation table with its fields, indexes and properties, the persist variables and
 * the default-language property. CheckDbForMultilanguageCapability is the entry point. Each check
 * creates an item only when it is missing, so it can be run again on a database that is partly or
 * fully prepared. It calls the other public methods to build the table and set its properties. It
 * notifies the passed DbRepository after the table or a language column is added.
 */
using System;
using braraVio.Interop.DbServer;
using braraVio.Translation.Core;

namespace braraVio.Translation.DatabaseRepository
{
    using Table = braraVio.Interop.DbServer.Table;

    public class DatabaseWrapper
    {
        /// <summary>
        /// Taken once from the application in the constructor; every table, field, parser and
        /// property lookup goes through it.
        /// </summary>
        private Database _database;
        /// <summary>
        /// Kept because the VB module collection hangs off the application, not the database.
        /// </summary>
        private braraVio.Interop.Data.Application _data;

        /// <summary>
        /// Reads data.Database once and keeps that reference for the wrapper's lifetime.
        /// </summary>
        public DatabaseWrapper(braraVio.Interop.Data.Application data)
        {
            _data = data;
            _database = data.Database;
        }

        /// <summary>
        /// This methode check the database for need of multilanguage support. If the database is not ready for that the app will prepare the system.
        /// </summary>
        public void CheckDbForMultilanguageCapability(DbRepository dbRepository)
        {
            try
            {
                // Each of the four custom functions is checked by its defined name and created
                // from its resource source only if absent, so existing functions are never
                // replaced.
                if (!_database.Parser.CustomFunctions.IsItem(Definitions.CustomFunctionTranslationName))
                {
                    CreateCustomFunction(My.Resources.Resources.CF_Translation);
                }

                if (!_database.Parser.CustomFunctions.IsItem(Definitions.CustomFunctionGetTranslationName))
                {
                    CreateCustomFunction(My.Resources.Resources.CF_GetTranslation);
                }

                if (!_database.Parser.CustomFunctions.IsItem(Definitions.CustomFunctionCurrentLanguageName))
                {
                    CreateCustomFunction(My.Resources.Resources.CF_CurrentLanguage);
                }

                if (!_database.Parser.CustomFunctions.IsItem(Definitions.CustomFunctionFallbackLanguageName))
                {
                    CreateCustomFunction(My.Resources.Resources.CF_FallbackLanguage);
                }

                if (!_data.VbModules.IsItem(Definitions.ModulTranslateMacrosName))
                {
                    // The module is imported from a temporary file named TranslateMacros.bas that
                    // is given the resource text. The using block disposes it once the import is
                    // done.
                    using (TemporaryFile TempFile = new TemporaryFile("TranslateMacros.bas", My.Resources.Resources.TranslateMacros))
                    {
                        try
                        {
                            // Any exception from the import is discarded, so the remaining checks
                            // still run even if the module could not be added.
                            _data.VbModules.ImportFromFile(Definitions.ModulTranslateMacrosName, TempFile.Info.FullName);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // When the table is missing it is created with all its fields and properties. The
                // field and property checks below then find everything present and skip. They only
                // add items to a table that already existed without them.
                if (!_database.Tables.IsItem(Definitions.TableName))
                {
                    CreateTranslationTable();
                    // Called only after CreateTranslationTable has returned, so the table exists
                    // when the repository is notified. If creation throws, the repository is not
                    // called at all.
                    dbRepository.SetTranslationTable();
                    dbRepository.ReadCultures();
                }

                // Indexing Tables by name here relies on the block above: the table either already
                // existed or was just created.
                if (!_database.Tables[Definitions.TableName].Fields.IsItem("AddOn"))
                {
                    _database.Tables[Definitions.TableName].Fields.Append("AddOn", OrgDbFieldTypesEnum.orgDbFieldTypesText, 32);
                }

                if (!_database.Tables[Definitions.TableName].Fields.IsItem("Identifier"))
                {
                    _database.Tables[Definitions.TableName].Fields.Append("Identifier", OrgDbFieldTypesEnum.orgDbFieldTypesText, 100);
                }

                if (!_database.Parser.PersistVars.IsItem("lt_TranslationIdentifier"))
                {
                    // The request is the table name, then "->", then the field name. So each
                    // persist variable is bound to one column of the translation table.
                    _database.Parser.PersistVars.Create("lt_TranslationIdentifier", System.Reflection.Missing.Value, _database.Tables[Definitions.TableName], _database.Parser.CreateRequest(Definitions.TableName + "->Identifier", OrgDbCreateRequestEnum.orgDbCreateRequestDefault));
                }

                if (!_database.Tables[Definitions.TableName].Fields.IsItem("eng"))
                {
                    // A length of 0 is passed for the language columns, unlike the fixed lengths
                    // of the other text fields. ReadCultures runs again after each language column
                    // is added, so the repository sees the new column.
                    _database.Tables[Definitions.TableName].Fields.Append("eng", OrgDbFieldTypesEnum.orgDbFieldTypesText, 0);
                    dbRepository.ReadCultures();
                }

                if (!_database.Parser.PersistVars.IsItem("lt_TranslationEng"))
                {
                    _database.Parser.PersistVars.Create("lt_TranslationEng", System.Reflection.Missing.Value, _database.Tables[Definitions.TableName], _database.Parser.CreateRequest(Definitions.TableName + "->eng", OrgDbCreateRequestEnum.orgDbCreateRequestDefault));
                }

                if (!_database.Tables[Definitions.TableName].Fields.IsItem("deu"))
                {
                    _database.Tables[Definitions.TableName].Fields.Append("deu", OrgDbFieldTypesEnum.orgDbFieldTypesText, 0);
                    dbRepository.ReadCultures();
                }

                if (!_database.Parser.PersistVars.IsItem("lt_TranslationDeu"))
                {
                    _database.Parser.PersistVars.Create("lt_TranslationDeu", System.Reflection.Missing.Value, _database.Tables[Definitions.TableName], _database.Parser.CreateRequest(Definitions.TableName + "->deu", OrgDbCreateRequestEnum.orgDbCreateRequestDefault));
                }

                if (!_database.Tables[Definitions.TableName].Properties.IsItem("IsSystemTable"))
                {
                    CreateUpdateTableProperty(Definitions.TableName, "IsSystemTable", true);
                }

                if (!_database.Tables[Definitions.TableName].Properties.IsItem("SystemTableIdentifierIndex"))
                {
                    CreateUpdateTableProperty(Definitions.TableName, "SystemTableIdentifierIndex", "Identifier");
                }

                if (!_database.Properties.IsItem("Office_DefaultLanguage"))
                {
                    // Created only if absent, with the value "deu". An existing value is never
                    // overwritten.
                    _database.Properties.Create("Office_DefaultLanguage", "deu");
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // COM errors are rethrown unchanged. Nothing is rolled back, so items created
                // before the failure stay in the database.
                throw;
            }
        }

        /// <summary>
        /// This methode creates or updates a table property.
        /// </summary>
        /// <param name="tableName">The name of the table.</param>
        /// <param name="propertyName">The name of the property</param>
        /// <param name="value">The <see cref="Object">value</see> of the property.</param>
        public void CreateUpdateTableProperty(string tableName, string propertyName, object value)
        {
            // The non-short-circuit | evaluates both checks. Either name being null or empty
            // throws before the database is touched.
            if (string.IsNullOrEmpty(tableName) | string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("Table and property name", "Table or property name is empty");
            }

            // The table must already exist. This method adds properties but never creates tables.
            if (!_database.Tables.IsItem(tableName))
            {
                throw new ArgumentNullException("Table", "Table " + tableName + " not exist.");
            }

            try
            {
                if (_database.Tables[tableName].Properties.IsItem(propertyName))
                {
                    // Visual Basic's late-bound object comparison is used with binary rather than
                    // text comparison. An existing property is written only when its stored value
                    // differs, so repeated calls with the same value change nothing.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectNotEqual(_database.Tables[tableName].Properties[propertyName].Value, value, false))
                    {
                        _database.Tables[tableName].Properties[propertyName].Value = value;
                    }
                }
                else
                {
                    // A missing property is created with the given value in one step.
                    _database.Tables[tableName].Properties.Create(propertyName, value);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This methode is a wrapper of the create Custom_Function through the db server object.
        /// </summary>
        /// <param name="sourceCode">The source code of the custom function.</param>
        public void CreateCustomFunction(string sourceCode)
        {
            try
            {
                // The parser takes the function's full source code. The function name is not
                // passed separately.
                _database.Parser.CustomFunctions.Create(sourceCode);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This methode create the tranlsation table.
        /// </summary>
        public void CreateTranslationTable()
        {
            try
            {
                Table TranslationTable;
                object IndexPrim;

                // Create returns the new table, and the fields are appended to it before the
                // indexes that refer to them are built.
                TranslationTable = _database.Tables.Create(Definitions.TableName);

                TranslationTable.Fields.Append("ID", OrgDbFieldTypesEnum.orgDbFieldTypesText, 8);
                TranslationTable.Fields.Append("Identifier", OrgDbFieldTypesEnum.orgDbFieldTypesText, 100);
                TranslationTable.Fields.Append("AddOn", OrgDbFieldTypesEnum.orgDbFieldTypesText, 32);
                TranslationTable.Fields.Append("Description", OrgDbFieldTypesEnum.orgDbFieldTypesText, 100);
                TranslationTable.Fields.Append("TechDescription", OrgDbFieldTypesEnum.orgDbFieldTypesText, 100);
                TranslationTable.Fields.Append("eng", OrgDbFieldTypesEnum.orgDbFieldTypesText, 0);
                TranslationTable.Fields.Append("deu", OrgDbFieldTypesEnum.orgDbFieldTypesText, 0);

                IndexPrim = _database.Parser.CreateRequest(Definitions.TableName + "->" + "Identifier", OrgDbCreateRequestEnum.orgDbCreateRequestDefault);
                // The Identifier index is built from a parser request on the table's Identifier
                // field. It and the ID index differ only in the last flag passed to Append.
                TranslationTable.Indexes.Append("Identifier", IndexPrim, true, false);

                IndexPrim = _database.Parser.CreateRequest(Definitions.TableName + "->" + "ID", OrgDbCreateRequestEnum.orgDbCreateRequestDefault);
                TranslationTable.Indexes.Append("ID", IndexPrim, true, true);

                // The local reference is dropped here. The property calls below look the table up
                // again by name.
                TranslationTable = null;

                // These two properties are set with the same values that
                // CheckDbForMultilanguageCapability checks for, so a newly created table passes
                // those checks without further changes.
                CreateUpdateTableProperty(Definitions.TableName, "IsSystemTable", true);
                CreateUpdateTableProperty(Definitions.TableName, "SystemTableIdentifierIndex", "Identifier");
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
