/*
 * Covers DbRepository and DatabaseWrapper on a database in a temporary folder, prepared for
 * translations in the constructor. The tests insert, read, update, delete and copy translations,
 * add and remove cultures, keep default languages and ignore lists per add-on, find add-ons by
 * their version properties, open Word macro templates and check that preparation creates table,
 * indexes, custom functions, persistent variables and the TranslateMacros module only once. After
 * preparation the cultures are English and German, and the default language with no add-on is
 * German.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using braraVio.Interop.Data;
using braraVio.Interop.DbServer;
using braraVio.Translation.Core.Exceptions;
using braraVio.Translation.DatabaseRepository;
using Xunit;

namespace braraVio.Translation.Tests
{
    using Translation = braraVio.Translation.Core.Translation;

    /// <summary>
    /// Shares the collection with DuplicateRemovalTests, so their tests never run at the same time.
    /// </summary>
    [Collection("TranslateMacros file")]
    public class RepositoryTests : IDisposable
    {
        /// <summary>
        /// Match the language fields eng and deu of the prepared table and serve as keys of the
        /// Translations dictionary.
        /// </summary>
        private static readonly CultureInfo English = new CultureInfo("en");
        private static readonly CultureInfo German = new CultureInfo("de");
        private readonly Microsoft.Vbe.Interop.VBProject _project = new Microsoft.Vbe.Interop.VBProject();
        private readonly ApplicationClass _data;
        private readonly Database _database;
        private readonly DbRepository _repository;
        /// <summary>
        /// A new folder for each test instance, deleted in Dispose.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public RepositoryTests()
        {
            Directory.CreateDirectory(_folder);
            _data = new ApplicationClass(_project);
            _database = new Database(Path.Combine(_folder, "crm.odb"));
            _data.UseDatabase(_database);
            _repository = new DbRepository(_database);
            // Preparation must run before the repository is used; the tests rely on the eng and
            // deu fields and on the default language it writes.
            new DatabaseWrapper(_data).CheckDbForMultilanguageCapability(_repository);
        }

        public void Dispose() => Directory.Delete(_folder, true);

        private Translation Insert(string identifier, string english, string german)
        {
            // Insert gives the translation an Id and clears IsDirty, as the first test asserts.
            var translation = new Translation { Identifier = identifier, AddOn = "CRM" };
            translation.Translations.Add(English, english);
            translation.Translations.Add(German, german);
            _repository.Insert(translation);
            return translation;
        }

        [Fact]
        public void InsertReadUpdateDelete()
        {
            Translation inserted = Insert("CRM_Save", "Save", "Speichern");
            Assert.False(string.IsNullOrEmpty(inserted.Id));
            Assert.False(inserted.IsDirty);
            // Inserting a translation that already has an Id throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => _repository.Insert(inserted));

            Translation read = _repository.GetById(inserted.Id);
            Assert.Equal("CRM_Save", read.Identifier);
            Assert.Equal("Speichern", read.Translations[German]);
            Assert.Equal(inserted.Id, _repository.GetByIdentifier("CRM_Save").Id);

            // A change to the read object reaches the table only through Update.
            read.Translations[German] = "Sichern";
            _repository.Update(read);
            Assert.Equal("Sichern", _repository.GetByIdentifier("CRM_Save").Translations[German]);

            _repository.Delete(read);
            Assert.Null(_repository.GetById(inserted.Id));
            Assert.Null(_repository.GetByIdentifier("CRM_Save"));
        }

        [Fact]
        public void UpdateOfAMissingIdThrows()
        {
            Translation translation = Insert("CRM_Save", "Save", "Speichern");
            _repository.Delete(translation);

            // The deleted translation keeps its Id, so Update finds no row and throws
            // TranslationNotFoundException.
            Assert.Throws<TranslationNotFoundException>(() => _repository.Update(translation));
        }

        [Fact]
        public void GetAllAndCountReadEveryTranslation()
        {
            Insert("CRM_Save", "Save", "Speichern");
            Insert("CRM_Open", "Open", "Öffnen");

            // GetAll gives no order the test relies on, hence the sort by identifier.
            var all = _repository.GetAll().OrderBy(t => t.Identifier).ToList();

            Assert.Equal(2, _repository.Count());
            Assert.Equal(new[] { "CRM_Open", "CRM_Save" }, all.Select(t => t.Identifier));
            // The keys follow the order of the language fields, eng and then deu.
            Assert.Equal(new[] { English, German }, all[0].Translations.Keys);
            Assert.Equal("Öffnen", all[0].Translations[German]);
            Assert.Equal("CRM", all[1].AddOn);
        }

        [Fact]
        public void DuplicateInsertsACopyUnderTheNewIdentifier()
        {
            Translation original = Insert("CRM_Save", "Save", "Speichern");

            // The copy gets a new Id and the given add-on and keeps every text; an empty Id makes
            // Duplicate throw ArgumentException.
            Translation copy = _repository.Duplicate(original.Id, "SALES_Save", "SALES");

            Assert.NotEqual(original.Id, copy.Id);
            Assert.Equal("SALES", _repository.GetByIdentifier("SALES_Save").AddOn);
            Assert.Equal("Speichern", _repository.GetById(copy.Id).Translations[German]);
            Assert.Throws<ArgumentException>(() => _repository.Duplicate("", "X"));
        }

        [Fact]
        public void DeleteAllEmptiesTheTable()
        {
            Insert("CRM_Save", "Save", "Speichern");
            Insert("CRM_Open", "Open", "Öffnen");

            _repository.DeleteAll();

            Assert.Equal(0, _repository.Count());
            Assert.Empty(_repository.GetAll());
        }

        [Fact]
        public void CulturesAreTheLanguageFields()
        {
            var french = new CultureInfo("fr");

            // A culture is a language field: adding French creates the persistent variable
            // lt_Translationfra, and after DeleteCulture and ReadCultures the field fra is gone.
            _repository.AddCulture(french);
            Assert.Equal(new[] { English, German, french }, _repository.GetCulturesList());
            Assert.True(_database.Parser.PersistVars.IsItem("lt_Translationfra"));

            _repository.DeleteCulture(french);
            _repository.ReadCultures();
            Assert.Equal(new[] { English, German }, _repository.GetCulturesList());
            Assert.False(_database.Tables[Definitions.TableName].Fields.IsItem("fra"));
        }

        [Fact]
        public void DefaultLanguageIsKeptPerAddOn()
        {
            // " " gives German from Office_DefaultLanguage, while CRM gives English, and after
            // that read CRM_DefaultLanguage holds "eng".
            Assert.Equal("deu", _repository.GetDefaultLanguage(" ").ThreeLetterISOLanguageName);
            Assert.Equal("eng", _repository.GetDefaultLanguage("CRM").ThreeLetterISOLanguageName);
            Assert.Equal("eng", _database.Properties["CRM_DefaultLanguage"].Value);

            // An empty add-on writes Office_DefaultLanguage; SALES gets a value of its own.
            _repository.SetDefaultLanguage("", English);
            _repository.SetDefaultLanguage("SALES", German);

            Assert.Equal("eng", _database.Properties["Office_DefaultLanguage"].Value);
            Assert.Equal("deu", _repository.GetDefaultLanguage("SALES").ThreeLetterISOLanguageName);
        }

        [Fact]
        public void IgnoreListKeepsEachExpressionOnce()
        {
            // The second add of "-" is ignored; the list is stored as XML strings in
            // CRM_TranslationIgnore, whose quotes appear as &quot;, hence the Replace.
            _repository.AddNotTransformableExpression("CRM", "\"-\"");
            _repository.AddNotTransformableExpression("CRM", "\"-\"");
            _repository.AddNotTransformableExpression("CRM", "\"*\"");
            Assert.Equal(new[] { "\"-\"", "\"*\"" }, _repository.GetNotTransformableExpressions("CRM"));
            Assert.Contains("<string>\"-\"</string>", _database.Properties["CRM_TranslationIgnore"].Value.ToString().Replace("&quot;", "\""));

            _repository.RemoveNotTransformableExpression("CRM", "\"-\"");

            Assert.Equal(new[] { "\"*\"" }, _repository.GetNotTransformableExpressions("CRM"));
            // An add-on with no ignore property gives an empty list.
            Assert.Empty(_repository.GetNotTransformableExpressions("SALES"));
        }

        [Fact]
        public void AddOnsAreNamedByTheirVersionProperties()
        {
            // "crm" is reported as CRM and "Sales" as SALES, while _Version, with nothing before
            // the underscore, gives no add-on.
            _database.Properties.Create("crm_Version", "1.0");
            _database.Properties.Create("_Version", "1.0");
            _database.Properties.Create("Sales_Version", "2.1");

            Assert.Equal(new[] { "CRM", "SALES" }, _repository.GetAddOnList());
        }

        [Fact]
        public void WordMacroTemplatesAreOpenedFromTheDatabaseFolder()
        {
            // With no WordMacroTemplates property there is no template to open.
            Assert.Empty(new DbRepository(_database).GetWordMacroTemplateList());

            string template = Path.Combine(Path.GetDirectoryName(_database.FileName), "letters.dotm");
            File.WriteAllText(template, "");
            // The list is split at ";", the path is taken relative to the database folder, and
            // missing.dotm, which does not exist, is skipped.
            _database.Properties.Create("WordMacroTemplates", "." + Path.DirectorySeparatorChar + "letters.dotm;missing.dotm");

            var documents = new DbRepository(_database).GetWordMacroTemplateList();

            Assert.Equal("letters.dotm", Assert.Single(documents).Name);
        }

        [Fact]
        public void PreparingADatabaseCreatesEverythingOnce()
        {
            var table = _database.Tables[Definitions.TableName];
            // The fixed fields come first and one field per culture follows, named by its
            // three-letter code.
            Assert.Equal(new[] { "ID", "Identifier", "AddOn", "Description", "TechDescription", "eng", "deu" },
                table.Fields.Cast<Field>().Select(f => f.Name));
            Assert.Equal(new[] { "Identifier", "ID" }, table.Indexes.Cast<Index>().Select(i => i.Name));
            // Four custom functions are created, FallbackLanguage among them.
            Assert.Equal(4, _database.Parser.CustomFunctions.Cast<CustomFunction>().Count());
            Assert.True(_database.Parser.CustomFunctions.IsItem("FallbackLanguage"));
            Assert.Equal(new[] { "lt_TranslationIdentifier", "lt_TranslationEng", "lt_TranslationDeu" },
                _database.Parser.PersistVars.Cast<PersistVar>().Select(v => v.Name));
            // The table is marked as a system table keyed by its Identifier index.
            Assert.Equal(true, table.Properties["IsSystemTable"].Value);
            Assert.Equal("Identifier", table.Properties["SystemTableIdentifierIndex"].Value);
            Assert.Equal("deu", _database.Properties["Office_DefaultLanguage"].Value);
            Assert.True(_data.VbModules.IsItem("TranslateMacros"));

            // A second preparation must add nothing: the counts stay the same and the VBA project
            // still holds one component.
            new DatabaseWrapper(_data).CheckDbForMultilanguageCapability(_repository);

            Assert.Equal(7, table.Fields.Cast<Field>().Count());
            Assert.Equal(4, _database.Parser.CustomFunctions.Cast<CustomFunction>().Count());
            Assert.Equal(3, _database.Parser.PersistVars.Cast<PersistVar>().Count());
            Assert.Single(_project.VBComponents.Cast<object>());
        }

        [Fact]
        public void PreparingAnOlderTableAddsTheAddOnField()
        {
            // An ApplicationClass with no VBA project, and a table that has only an ID field, to
            // check that preparation adds the missing Identifier and AddOn fields.
            var data = new ApplicationClass();
            var database = new Database(Path.Combine(Path.GetTempPath(), "old.odb"));
            data.UseDatabase(database);
            database.Tables.Create(Definitions.TableName).Fields.Append("ID", OrgDbFieldTypesEnum.orgDbText, 8);

            new DatabaseWrapper(data).CheckDbForMultilanguageCapability(new DbRepository(database));

            Assert.True(database.Tables[Definitions.TableName].Fields.IsItem("AddOn"));
            Assert.True(database.Tables[Definitions.TableName].Fields.IsItem("Identifier"));
        }
    }
}
