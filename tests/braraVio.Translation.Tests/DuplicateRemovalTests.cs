/*
 * Runs DuplicateRemoval against a database prepared by the repository, in which each translation
 * has texts in the first two cultures. The tests expect SAVE|copy, whose texts equal those of SAVE
 * in the cultures compared, to be deleted, and every request and tag that named it to be relinked
 * to SAVE in database objects, in the database's user forms and in a Word macro template.
 * SAVE|other differs in German and is kept. The values raised by the found and removed events are
 * gathered in lists. Each test instance works in its own temporary folder, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using braraVio.Interop.Data;
using braraVio.Interop.DbServer;
using braraVio.Translation.DatabaseRepository;
using braraVio.Translation.Gui;
using Microsoft.Vbe.Interop;
using Microsoft.Vbe.Interop.Forms;
using Xunit;

namespace braraVio.Translation.Tests
{
    /// <summary>
    /// xUnit runs no two tests of one collection at the same time; RepositoryTests is in this
    /// collection as well.
    /// </summary>
    [Collection("TranslateMacros file")]
    public class DuplicateRemovalTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder for the
        /// database and the template.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dup" + Guid.NewGuid().ToString("N"));
        private readonly Database _db;
        private readonly VBProject _vba = new VBProject();
        private readonly ApplicationClass _data;
        private readonly DbRepository _repo;
        private readonly List<CultureInfo> _cultures;
        /// <summary>
        /// Receive each value that DuplicatesFound and DuplicateRemoved raise during a run.
        /// </summary>
        private readonly List<int> _found = new List<int>(), _removed = new List<int>();

        // A database prepared by the repository, with one Word macro template beside it.
        public DuplicateRemovalTests()
        {
            Directory.CreateDirectory(_folder);
            // An empty template file named by the WordMacroTemplates property, so
            // GetWordMacroTemplateList gives exactly the one document that the first test takes
            // with Single.
            File.WriteAllText(Path.Combine(_folder, "Letter.dotm"), "");
            _db = new Database(Path.Combine(_folder, "Shop.odb"));
            _db.Properties.Create("WordMacroTemplates", Path.Combine(_folder, "Letter.dotm"));
            _data = new ApplicationClass(_vba);
            _data.UseDatabase(_db);
            _repo = new DbRepository(_db);
            // Preparing the database must come before GetCulturesList, and Add needs the list to
            // hold at least two cultures.
            new DatabaseWrapper(_data).CheckDbForMultilanguageCapability(_repo);
            _cultures = _repo.GetCulturesList();
        }

        public void Dispose() => Directory.Delete(_folder, true);

        private void Add(string identifier, string english, string german)
        {
            var translation = new Core.Translation { Identifier = identifier };
            translation.Translations.Add(_cultures[0], english);
            translation.Translations.Add(_cultures[1], german);
            _repo.Insert(translation);
        }

        private int Run(List<CultureInfo> cultures)
        {
            // The handlers are attached before SearchDuplicates, so the events raised during the
            // search land in the lists.
            var removal = new DuplicateRemoval(_db, _data, _repo, cultures);
            removal.DuplicatesFound += _found.Add;
            removal.DuplicateRemoved += _removed.Add;
            return removal.SearchDuplicates(_repo.GetAll());
        }

        /// <summary>
        /// Builds a Translation call that holds only the identifier and an empty value, the form
        /// that the relinking rewrites.
        /// </summary>
        private ParserRequest Prq(string identifier) => _db.Parser.CreateRequest("Translation(\"" + identifier + "\", \"\")");

        // A user form tagged with the identifier, holding a label and a text box (no caption) tagged with it;
        // gives the tags of form, label and text box.
        private Func<object[]> AddForm(VBComponents components, string identifier)
        {
            // The label has a caption and the text box has none; the tests expect only the form's
            // and the label's tags to be relinked.
            var component = components.Add(new VBComponent("frmOrder", new UserForm()));
            component.Properties.Item("Tag").Value = identifier;
            var label = ((UserForm)component.Designer).Controls.Add(new Label { Name = "lblSave", Caption = "Save", Tag = identifier });
            var textBox = ((UserForm)component.Designer).Controls.Add(new Control { Name = "txtNote", Tag = identifier });
            // The delegate reads the tags when it is called, so calling it after Run shows the
            // values as they are after the relinking.
            return () => new[] { component.Properties.Item("Tag").Value, label.Tag, textBox.Tag };
        }

        [Fact]
        public void MergesCopyAndRelinksEveryObject()
        {
            Add("SAVE", "Save", "Speichern");
            Add("SAVE|copy", "Save", "Speichern");
            Add("SAVE|other", "Save", "Sichern");
            var field = _db.Tables.Create("ORDERS").Fields.Append("Amount", OrgDbFieldTypesEnum.orgDbText, 0);
            field.SaveCheckErrorMessagePrq = Prq("SAVE|copy");
            var workspace = new Workspace { Name = "WS", TitlePrq = Prq("SAVE|copy") };
            _data.Workspaces.Add(workspace);
            // The copy is named by the second of two calls.
            var group = new WorkspaceGroup { Name = "WSG", TitlePrq = _db.Parser.CreateRequest(Prq("SAVE|other").Expression + " & " + Prq("SAVE|copy").Expression) };
            _data.WorkspaceGroups.Add(group);
            var layout = new TableLayout { Name = "Order" };
            var control = new FormControl { Name = "Info", Type = OrgDataControlTypesEnum.OrgDataLabelTextControl, ParserRequest = Prq("SAVE|copy"), ToolTipParserRequest = Prq("SAVE|copy") };
            layout.FormControls.Add(control);
            var column = new ListColumn { Name = "Total", TitlePrq = Prq("SAVE|copy") };
            layout.ListColumns.Add(column);
            _data.TableLayouts.Add(layout);
            var databaseTags = AddForm(_vba.VBComponents, "SAVE|copy");
            // The same form in the Word template's own VBA project, so the relinking must reach
            // past the database's project.
            var wordTags = AddForm(_repo.GetWordMacroTemplateList().Single().VBProject.VBComponents, "SAVE|copy");

            // The result counts the relinked references: 10 = six requests (field, workspace,
            // group, the form control's text and tool tip, list column) + form and label tag in
            // each of the two projects.
            Assert.Equal(10, Run(_cultures));

            var relinked = Prq("SAVE").Expression;
            Assert.All(new[] { field.SaveCheckErrorMessagePrq, workspace.TitlePrq, control.ParserRequest, control.ToolTipParserRequest, column.TitlePrq },
                request => Assert.Equal(relinked, request.Expression));
            Assert.Equal(Prq("SAVE|other").Expression + " & " + relinked, group.TitlePrq.Expression);
            Assert.Equal(new object[] { "SAVE", "SAVE", "SAVE|copy" }, databaseTags());
            Assert.Equal(new object[] { "SAVE", "SAVE", "SAVE|copy" }, wordTags());
            Assert.Null(_repo.GetByIdentifier("SAVE|copy"));
            Assert.NotNull(_repo.GetByIdentifier("SAVE"));
            Assert.NotNull(_repo.GetByIdentifier("SAVE|other"));
            // One duplicate found and one removed, although SAVE|other shares the English text.
            Assert.Equal(new[] { 1 }, _found);
            Assert.Equal(new[] { 1 }, _removed);
        }

        [Fact]
        public void CultureOutsideTheCurrentListIsIgnored()
        {
            Add("SAVE", "Save", "Speichern");
            Add("SAVE|copy", "Save", "Sichern");

            // Only English is compared, so the differing German text does not matter and the copy
            // is removed; the result is 0 because nothing referred to it.
            Assert.Equal(0, Run(new List<CultureInfo> { _cultures[0] }));

            Assert.Null(_repo.GetByIdentifier("SAVE|copy"));
            Assert.Equal(1, _repo.Count());
            Assert.Equal(new[] { 1 }, _removed);
        }
    }
}
