/*
 * Merges translation entries that share the same description, technical description and text in
 * every current culture, then deletes the extra copies. SearchDuplicates runs the whole job. It
 * filters the candidates and groups each original with its copies. It then scans the database
 * tables, workspaces, table layouts and the VBA user forms of the database project and the Word
 * macro templates, and builds ten indexes keyed by identifier. For each group, every indexed
 * reference to a copy is rewritten to the original's identifier before the copies are deleted
 * through the repository, and two events report progress.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using BRADAVAN;
using braraVio.Interop.DbServer;
using braraVio.Interop.Data;
using braraVio.Translation.Core;
using braraVio.Translation.DatabaseRepository;
using VBIDE;
using Microsoft.Vbe.Interop;
using Microsoft.Office.Interop.Word;
using Microsoft.Vbe.Interop.Forms;
using Application = braraVio.Interop.Data.Application;
using Field = braraVio.Interop.DbServer.Field;
using Table = braraVio.Interop.DbServer.Table;
using Workspace = braraVio.Interop.Data.Workspace;
using WorkspaceGroup = braraVio.Interop.Data.WorkspaceGroup;
using TableLayout = braraVio.Interop.Data.TableLayout;
using FormControl = braraVio.Interop.Data.FormControl;
using SubForm = braraVio.Interop.Data.SubForm;
using ListColumn = braraVio.Interop.Data.ListColumn;
using Document = Microsoft.Office.Interop.Word.Document;
using Property = Microsoft.Vbe.Interop.Property;
using VBComponent = Microsoft.Vbe.Interop.VBComponent;
using VBComponents = VBIDE.VBComponents;
using Control = Microsoft.Vbe.Interop.Forms.Control;
using CheckBox = Microsoft.Vbe.Interop.Forms.CheckBox;
using CommandButton = Microsoft.Vbe.Interop.Forms.CommandButton;
using Frame = Microsoft.Vbe.Interop.Forms.Frame;
using Label = Microsoft.Vbe.Interop.Forms.Label;
using OptionButton = Microsoft.Vbe.Interop.Forms.OptionButton;

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Holds one run of duplicate merging. Dependencies are supplied once by the constructor, and
    /// the reference indexes are rebuilt on every SearchDuplicates call. The index fields are null
    /// until IndexGetAllObjects has run, so the Replace methods must not be called before it.
    /// </summary>
    internal class DuplicateRemoval
    {
        /// <summary>
        /// Each index maps a translation identifier to the objects whose expression or tag refers
        /// to it. Keys come from GetIdentifiersFromExpression, and one object is filed under every
        /// identifier its expression names. The Replace methods read these lists but never
        /// edit them, so they still show the state from the start of the run after relinking.
        /// </summary>
        private SortedList<string, List<Field>> _fieldSaveCheckErrorMessagePrqs;
        private SortedList<string, List<WorkspaceGroup>> _workspaceGroupTitlePrqs;
        private SortedList<string, List<Workspace>> _workspaceTitlePrqs;
        private SortedList<string, List<FormControl>> _formControlPrqs;
        private SortedList<string, List<FormControl>> _formControlToolTipPrqs;
        private SortedList<string, List<ListColumn>> _listColumnTitlePrqIdentifiers;

        /// <summary>
        /// The VBA indexes hold the live Tag Property or Control objects rather than copies of the
        /// tag text. This lets the replacers write the new identifier straight back into the user
        /// form.
        /// </summary>
        private SortedList<string, List<Property>> _databaseVbaFormTags;
        private SortedList<string, List<Control>> _databaseVbaControlTags;
        private SortedList<string, List<Property>> _wordVbaFormTags;
        private SortedList<string, List<Control>> _wordVbaControlTags;

        private readonly Database _database;
        /// <summary>
        /// Only these cultures take part in the duplicate test. Two entries whose texts differ only
        /// in a culture outside this list still count as duplicates.
        /// </summary>
        private readonly List<CultureInfo> _currentCultures;
        private readonly DbRepository _dbRepository;
        private readonly Application _data;

        /// <summary>
        /// DuplicatesFound fires once with the number of groups. DuplicateRemoved fires after each
        /// group with a running count that starts at 1. For example, three groups give
        /// DuplicatesFound(3), then DuplicateRemoved(1), (2) and (3).
        /// </summary>
        public event DuplicateEventHandler DuplicatesFound;
        public event DuplicateEventHandler DuplicateRemoved;

        public DuplicateRemoval(Database database, Application data, DbRepository dbRepository, List<CultureInfo> currentCultures)
        {
            _data = data;
            _database = database;
            _dbRepository = dbRepository;
            _currentCultures = currentCultures;
        }

        /// <summary>
        /// Returns the total number of objects relinked across all groups, not the number of
        /// translations deleted. The search list is built and grouped before the indexes are taken,
        /// and the indexes must exist before the loop because every replacer reads them. Inside the
        /// loop, relinking comes before deletion. If relinking throws, the copies of that group are
        /// still in the repository.
        /// </summary>
        public int SearchDuplicates(IEnumerable<braraVio.Translation.Core.Translation> currentTranslations)
        {
            var result = 0;
            var searchList = CreateSearchList(currentTranslations);
            var duplicates = GetAllDuplicates(searchList);
            IndexGetAllObjects();

            DuplicatesFound?.Invoke(duplicates.Count);
            var removedCount = 0;
            foreach (var duplicate in duplicates)
            {
                result += ChangeTranslationLinkForObjects(duplicate.Original, duplicate.Duplicates);
                RemoveTranslations(duplicate.Duplicates);
                DuplicateRemoved?.Invoke(++removedCount);
            }

            return result;
        }
        /// <summary>
        /// Rebuilds all ten indexes from the current state of the database, application data and
        /// Word templates. It is called again on every search, so repeated runs always see the
        /// latest expressions and tags.
        /// </summary>
        private void IndexGetAllObjects()
        {
            _fieldSaveCheckErrorMessagePrqs = CreateFieldSaveCheckErrorMessagePrqList();
            _workspaceGroupTitlePrqs = CreateWorkspaceGroupTitlePrqList();
            _workspaceTitlePrqs = CreateWorkspaceTitlePrqList();
            _formControlPrqs = CreateFormControlPrqList();
            _formControlToolTipPrqs = CreateFormControlToolTipPrqList();
            _listColumnTitlePrqIdentifiers = CreateListColumnTitlePrqList();
            _databaseVbaFormTags = CreateDatabaseVbaFormTagsList();
            _databaseVbaControlTags = CreateDatabaseVbaControlTagList();
            _wordVbaFormTags = CreateWordVbaFormTagList();
            _wordVbaControlTags = CreateWordVbaControlTags();
        }

        #region Create Lists of all objects
        /// <summary>
        /// Walks every field of every table and files the field under the identifier named in its
        /// save-check error message request. Fields whose request is null or has no Translation
        /// call are left out. The create-on-first-sight pattern used here and in the sibling
        /// builders lets many objects share one identifier key.
        /// </summary>
        private SortedList<string, List<Field>> CreateFieldSaveCheckErrorMessagePrqList()
        {
            var identifierFieldList = new SortedList<string, List<Field>>();
            var request = default(ParserRequest);

            foreach (Table table in _database.Tables)
            {
                foreach (Field field in table.Fields)
                {
                    request = field.SaveCheckErrorMessagePrq;
                    if (ParserRequestContainsTranslation(request))
                    {
                        foreach (string identifier in GetIdentifiersFromExpression(request.Expression))
                        {
                            if (!identifierFieldList.ContainsKey(identifier)) identifierFieldList.Add(identifier, new List<Field>());
                            identifierFieldList[identifier].Add(field);
                        }
                    }
                }
            }
            return identifierFieldList;
        }

        /// <summary>
        /// Indexes workspace groups by the identifier in their title request, using the same null
        /// and Translation filter as the field index.
        /// </summary>
        private SortedList<string, List<WorkspaceGroup>> CreateWorkspaceGroupTitlePrqList()
        {
            var identifierWorkspaceGroupList = new SortedList<string, List<WorkspaceGroup>>();
            var request = default(ParserRequest);

            foreach (WorkspaceGroup workspaceGroup in _data.WorkspaceGroups)
            {
                request = workspaceGroup.TitlePrq;
                if (ParserRequestContainsTranslation(request))
                {
                    foreach (string identifier in GetIdentifiersFromExpression(request.Expression))
                    {
                        if (!identifierWorkspaceGroupList.ContainsKey(identifier)) identifierWorkspaceGroupList.Add(identifier, new List<WorkspaceGroup>());
                        identifierWorkspaceGroupList[identifier].Add(workspaceGroup);
                    }
                }
            }
            return identifierWorkspaceGroupList;
        }

        /// <summary>
        /// Indexes workspaces by the identifier in their title request. Workspaces without a
        /// Translation call in the title are left out.
        /// </summary>
        private SortedList<string, List<Workspace>> CreateWorkspaceTitlePrqList()
        {
            var identifierWorkspaceList = new SortedList<string, List<Workspace>>();
            var request = default(ParserRequest);

            foreach (Workspace workspace in _data.Workspaces)
            {
                request = workspace.TitlePrq;
                if (ParserRequestContainsTranslation(request))
                {
                    foreach (string identifier in GetIdentifiersFromExpression(request.Expression))
                    {
                        if (!identifierWorkspaceList.ContainsKey(identifier)) identifierWorkspaceList.Add(identifier, new List<Workspace>());
                        identifierWorkspaceList[identifier].Add(workspace);
                    }
                }
            }
            return identifierWorkspaceList;
        }

        /// <summary>
        /// Indexes the main parser request of form controls in every table layout, including
        /// controls nested in subforms. Only the control types accepted by FormControlHasPrimaryPrq
        /// are read, and all other types are skipped before their request is touched.
        /// </summary>
        private SortedList<string, List<FormControl>> CreateFormControlPrqList()
        {
            var identifierFormControlList = new SortedList<string, List<FormControl>>();
            var request = default(ParserRequest);

            foreach (TableLayout tableLayout in _data.TableLayouts)
            {
                foreach (FormControl formControl in GetAllFormControlsRecursively(tableLayout.FormControls))
                {
                    if (!FormControlHasPrimaryPrq(formControl)) continue;

                    request = formControl.ParserRequest;
                    if (ParserRequestContainsTranslation(request))
                    {
                        foreach (string identifier in GetIdentifiersFromExpression(request.Expression))
                        {
                            if (!identifierFormControlList.ContainsKey(identifier)) identifierFormControlList.Add(identifier, new List<FormControl>());
                            identifierFormControlList[identifier].Add(formControl);
                        }
                    }
                }
            }
            return identifierFormControlList;
        }
        /// <summary>
        /// Whitelist of control types whose ParserRequest is treated as translatable text. A type
        /// not listed here is never relinked through its primary request, even if that request
        /// calls Translation.
        /// </summary>
        private bool FormControlHasPrimaryPrq(FormControl formControl)
        {
            switch (formControl.Type)
            {
                case OrgDataControlTypesEnum.OrgDataLabelTextControl://0 
                case OrgDataControlTypesEnum.OrgDataLabelTageControl://1  
                case OrgDataControlTypesEnum.OrgDataLabelNumberControl://2  
                case OrgDataControlTypesEnum.OrgDataGroupFrameControl://7 
                case OrgDataControlTypesEnum.OrgDataResultListControl://14  
                case OrgDataControlTypesEnum.OrgDataVbaComponentControl://15  
                case OrgDataControlTypesEnum.OrgDataResultTreeControl://16  
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Indexes tooltip requests of all form controls, nested ones included, except the types
        /// excluded by FormControlHasTooltipPrq. A control can appear both here and in the
        /// primary-request index, and each index is relinked separately.
        /// </summary>
        private SortedList<string, List<FormControl>> CreateFormControlToolTipPrqList()
        {
            var identifierFormControlList = new SortedList<string, List<FormControl>>();
            var request = default(ParserRequest);

            foreach (TableLayout tableLayout in _data.TableLayouts)
            {
                foreach (FormControl formControl in GetAllFormControlsRecursively(tableLayout.FormControls))
                {
                    if (!FormControlHasTooltipPrq(formControl)) continue;
                    request = formControl.ToolTipParserRequest;
                    if (ParserRequestContainsTranslation(request))
                    {
                        foreach (string identifier in GetIdentifiersFromExpression(request.Expression))
                        {
                            if (!identifierFormControlList.ContainsKey(identifier)) identifierFormControlList.Add(identifier, new List<FormControl>());
                            identifierFormControlList[identifier].Add(formControl);
                        }
                    }
                }
            }
            return identifierFormControlList;
        }

        /// <summary>
        /// Flattens a control tree depth first. For a form-type control, the controls of each of
        /// its subforms are added first, then the form control itself. Every other control is added
        /// as it comes. Nested subforms are handled through recursion, so a control inside a
        /// subform that is itself inside a subform is still reached.
        /// </summary>
        private List<FormControl> GetAllFormControlsRecursively(FormControls formControls)
        {
            var result = new List<FormControl>();
            foreach (FormControl formControl in formControls)
            {
                if (formControl.Type == OrgDataControlTypesEnum.OrgDataFormControl)
                {
                    foreach (SubForm subForm in formControl.SubForms)
                    {
                        result.AddRange(GetAllFormControlsRecursively(subForm.FormControls));
                    }
                }
                result.Add(formControl);
            }
            return result;
        }

        /// <summary>
        /// Icon list and form container controls are excluded from tooltip indexing; every other
        /// type is accepted.
        /// </summary>
        private bool FormControlHasTooltipPrq(FormControl formControl)
        {
            switch (formControl.Type)
            {
                case OrgDataControlTypesEnum.OrgDataIconListControl:
                case OrgDataControlTypesEnum.OrgDataFormControl:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Indexes list columns of every table layout by the identifiers found in their title
        /// request, the TitlePrq that the replacer rewrites.
        /// </summary>
        private SortedList<string, List<ListColumn>> CreateListColumnTitlePrqList()
        {
            var identifierListColumnList = new SortedList<string, List<ListColumn>>();
            var request = default(ParserRequest);

            foreach (TableLayout tableLayout in _data.TableLayouts)
            {
                foreach (ListColumn listColumn in tableLayout.ListColumns)
                {
                    request = listColumn.TitlePrq;
                    if (ParserRequestContainsTranslation(request))
                    {
                        foreach (string identifier in GetIdentifiersFromExpression(request.Expression))
                        {
                            if (!identifierListColumnList.ContainsKey(identifier))
                            {
                                identifierListColumnList.Add(identifier, new List<ListColumn>());
                            }
                            identifierListColumnList[identifier].Add(listColumn);
                        }
                    }
                }
            }
            return identifierListColumnList;
        }

        /// <summary>
        /// Reads the user forms of the database's own VBA project, reached through the Apc host
        /// object. The form-level and control-level builders fetch the component collection
        /// separately, and each delegates the scan to a shared helper.
        /// </summary>
        private SortedList<string, List<Property>> CreateDatabaseVbaFormTagsList()
        {
            var apc = _data.Apc as Apc;
            var components = apc.Projects[1].VBProject.VBComponents;
            return GetVbaFormTagList(components);
        }

        private SortedList<string, List<Microsoft.Vbe.Interop.Forms.Control>> CreateDatabaseVbaControlTagList()
        {
            var apc = _data.Apc as Apc;
            var components = apc.Projects[1].VBProject.VBComponents;
            return GetVbaControlTagList(components);
        }

        /// <summary>
        /// Merges the form-tag index of every Word macro template into one list. When several
        /// templates use the same tag, the properties from all of them are collected under one key,
        /// so a single replacement updates every template.
        /// </summary>
        private SortedList<string, List<Property>> CreateWordVbaFormTagList()
        {
            var identifierPropertyList = new SortedList<string, List<Property>>();
            foreach (Document document in _dbRepository.GetWordMacroTemplateList())
            { 
                VBComponents components = document.VBProject.VBComponents as VBComponents;
                foreach (var pair in GetVbaFormTagList(components))
                {
                    if (!identifierPropertyList.ContainsKey(pair.Key)) identifierPropertyList.Add(pair.Key, new List<Property>());
                    foreach (var property in pair.Value)
                    {
                        identifierPropertyList[pair.Key].Add(property);
                    }
                }
            }
            return identifierPropertyList;
        }

        /// <summary>
        /// Same merge as the Word form tags, but for the tagged controls on the user forms of each
        /// template.
        /// </summary>
        private SortedList<string, List<Microsoft.Vbe.Interop.Forms.Control>> CreateWordVbaControlTags()
        {
            var identifierControlList = new SortedList<string, List<Microsoft.Vbe.Interop.Forms.Control>>();
            foreach (Document document in _dbRepository.GetWordMacroTemplateList())
            {
                VBComponents components = document.VBProject.VBComponents as VBComponents;
                foreach (var pair in GetVbaControlTagList(components))
                {
                    if (!identifierControlList.ContainsKey(pair.Key)) identifierControlList.Add(pair.Key, new List<Microsoft.Vbe.Interop.Forms.Control>());
                    foreach (var control in pair.Value)
                    {
                        identifierControlList[pair.Key].Add(control);
                    }
                }
            }
            return identifierControlList;
        }

        /// <summary>
        /// Only components whose designer is a user form are examined. The form's Tag property is
        /// kept only when it reads as a non-empty string. The `as` cast turns a tag that is not a
        /// string into null, so such forms are skipped as well.
        /// </summary>
        private SortedList<string, List<Property>> GetVbaFormTagList(VBIDE.VBComponents components)
        {
            var identifierPropertyList = new SortedList<string, List<Property>>();
            Microsoft.Vbe.Interop.Property tagProperty;
            string identifier;

            foreach (VBComponent vbComponent in components)
            {
                if (!(vbComponent.Designer is Microsoft.Vbe.Interop.Forms.UserForm)) continue;

                tagProperty = vbComponent.Properties.Item("Tag");
                identifier = tagProperty.Value as string;
                if (!string.IsNullOrEmpty(identifier))
                {
                    if (!identifierPropertyList.ContainsKey(identifier)) identifierPropertyList.Add(identifier, new List<Property>());
                    identifierPropertyList[identifier].Add(tagProperty);
                }
            }
            return identifierPropertyList;
        }

        /// <summary>
        /// Walks the controls of each user form by index from 0 to Count minus 1. A control is kept
        /// only if it is one of the accepted types and has a non-empty Tag. If the `as` cast yields
        /// null, VbaControlHasValidType returns false, and short-circuiting then keeps control.Tag
        /// from being read.
        /// </summary>
        private SortedList<string, List<Microsoft.Vbe.Interop.Forms.Control>> GetVbaControlTagList(VBIDE.VBComponents components)
        {
            var identifierControlList = new SortedList<string, List<Microsoft.Vbe.Interop.Forms.Control>>();
            Microsoft.Vbe.Interop.Forms.UserForm userForm;
            Microsoft.Vbe.Interop.Forms.Control control;

            foreach (VBComponent vbComponent in components)
            {
                if (!(vbComponent.Designer is Microsoft.Vbe.Interop.Forms.UserForm)) continue;

                userForm = (Microsoft.Vbe.Interop.Forms.UserForm)vbComponent.Designer;
                for (int i = 0; i < userForm.Controls.Count; i++)
                {
                    control = userForm.Controls.Item(i) as Microsoft.Vbe.Interop.Forms.Control;
                    if ( VbaControlHasValidType(control) && !string.IsNullOrEmpty(control.Tag))
                    {
                        if (!identifierControlList.ContainsKey(control.Tag)) identifierControlList.Add(control.Tag, new List<Microsoft.Vbe.Interop.Forms.Control>());
                        identifierControlList[control.Tag].Add(control);
                    }
                }
            }
            return identifierControlList;
        }

        #endregion

        /// <summary>
        /// Returns the text between each `Translation("` and the next double quote, each identifier
        /// once. For example, `Translation("MsgA") &amp; Translation("MsgB")` yields MsgA and MsgB,
        /// so an expression is filed under every identifier it names.
        /// </summary>
        private IEnumerable<string> GetIdentifiersFromExpression(string expression)
        {
            return Regex.Matches(expression, @"Translation\(\""([^\""]*)""").Cast<Match>().Select(match => match.Groups[1].Value).Distinct();
        }

        /// <summary>
        /// Rewrites each call of the old identifier, the counterpart of GetIdentifiersFromExpression.
        /// For example, `Translation("B")` becomes `Translation("A")` when B is replaced by A, while
        /// a call of `Translation("B2")` stays.
        /// </summary>
        private string RelinkExpression(string expression, string oldIdentifier, string newIdentifier)
        {
            return expression.Replace("Translation(\"" + oldIdentifier + "\"", "Translation(\"" + newIdentifier + "\"");
        }

        /// <summary>
        /// A null request gives false. Otherwise the request counts as translatable when any custom
        /// function it uses is named exactly "Translation", compared case-sensitively.
        /// </summary>
        private bool ParserRequestContainsTranslation(ParserRequest request)
        {
            if (request == null) return false;
            foreach (CustomFunction customFunction in Transformation.SafeUsedCustomFunctions(request))
            {
                if (customFunction.Name == "Translation") return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes each copy through the repository one at a time. It is only reached after every
        /// reference to those copies has been redirected to the original.
        /// </summary>
        private void RemoveTranslations(IEnumerable<braraVio.Translation.Core.Translation> translations)
        {
            foreach (var translation in translations)
            {
                _dbRepository.Delete(translation);
            }
        }

        /// <summary>
        /// Entries whose identifier begins with the VBA source prefix are never candidates, so they
        /// can be neither an original nor a copy. A new list is returned, which matters because
        /// GetAllDuplicates empties the list it is given.
        /// </summary>
        private List<braraVio.Translation.Core.Translation> CreateSearchList(IEnumerable<braraVio.Translation.Core.Translation> currentTranslations)
        {
            const string vbaSourcePrefix = "VBASource:";
            var searchList = new List<braraVio.Translation.Core.Translation>();
            foreach (var translation in currentTranslations)
            {
                if (!translation.Identifier.StartsWith(vbaSourcePrefix)) searchList.Add(translation);
            }
            return searchList;
        }
        /// <summary>
        /// Consumes the search list from the front. The first remaining entry becomes the original,
        /// and every later entry that matches it is added to its group and removed. For example,
        /// with [A, B, C, D] where A matches C, the first pass yields group A with copy C and
        /// leaves [B, D]. B and D then form no groups. The original is therefore always the
        /// earliest entry in input order, and no entry can fall into two groups.
        /// </summary>
        private List<Duplicate> GetAllDuplicates(List<braraVio.Translation.Core.Translation> searchList)
        {
            var total = searchList.Count();
            var currentCount = 0;
            var percentComplete = 0F;
            var result = new List<Duplicate>();

            while (searchList.Count() > 0)
            {
                // Percentage of originals processed so far; for example, the 5th of 20 entries
                // gives 25.
                percentComplete = ((float)++currentCount/(float)total)*100;

                var translation = searchList[0];
                // The original is removed before matching so it is not compared against itself.
                searchList.Remove(translation);

                var translationDuplicates = GetDuplicateList(translation, searchList);
                if (translationDuplicates.Count() > 0) result.Add(new Duplicate(translation, translationDuplicates));
                // Removing matched copies keeps each of them from becoming an original later and
                // forming a second, overlapping group.
                DeleteDuplicates(searchList, translationDuplicates);
            }
            return result;
        }

        private void DeleteDuplicates(List<braraVio.Translation.Core.Translation> searchList, IEnumerable<braraVio.Translation.Core.Translation> duplicates)
        {
            foreach (var translation in duplicates)
            {
                searchList.Remove(translation);
            }
        }

        /// <summary>
        /// Collects every entry in the given sequence that IsDuplicate matches against the
        /// original, in input order. An empty sequence gives an empty list.
        /// </summary>
        private List<braraVio.Translation.Core.Translation> GetDuplicateList(braraVio.Translation.Core.Translation original, IEnumerable<braraVio.Translation.Core.Translation> translations)
        {
            var result = new List<braraVio.Translation.Core.Translation>();
            foreach (var translation in translations)
            {
                if (IsDuplicate(original, translation)) result.Add(translation);
            }
            return result;
        }

        /// <summary>
        /// Redirects every indexed reference to any of the group's copies to the original's
        /// identifier. It sums the counts from the ten replacers, one per kind of referencing
        /// object. Because each copy belongs to only one group, each index key is rewritten at most
        /// once per run.
        /// </summary>
        private int ChangeTranslationLinkForObjects(braraVio.Translation.Core.Translation original, IEnumerable<braraVio.Translation.Core.Translation> duplicates)
        {
            var count = 0;
            var newIdentifier = original.Identifier;
            var duplicateIdentifiers = new List<string>();
            foreach (var dup in duplicates)
            {
                duplicateIdentifiers.Add(dup.Identifier);
            }
            
            count += ReplaceFieldSaveCheckErrorMessagePrqs(duplicateIdentifiers, newIdentifier);
            count += ReplaceWorkspaceGroupTitlePrqs(duplicateIdentifiers, newIdentifier);
            count += ReplaceWorkspaceTitlePrqs(duplicateIdentifiers, newIdentifier);
            count += ReplaceFormControlPrqs(duplicateIdentifiers, newIdentifier);
            count += ReplaceFormControlToolTipPrqs(duplicateIdentifiers, newIdentifier);
            count += ReplaceListColumnTitlePrqs(duplicateIdentifiers, newIdentifier);
            count += ReplaceDatabaseVbaFormTags(duplicateIdentifiers, newIdentifier);
            count += ReplaceDatabaseVbaControlTags(duplicateIdentifiers, newIdentifier);
            count += ReplaceWordVbaFormTags(duplicateIdentifiers, newIdentifier);
            count += ReplaceWordVbaControlTags(duplicateIdentifiers, newIdentifier);
            return count;
        }

        #region objectLinkReplacers
        /// <summary>
        /// For each old identifier with an entry in the index, rewrites every field filed under it.
        /// The count rises once per object, not once per occurrence of the identifier in the
        /// expression.
        /// </summary>
        private int ReplaceFieldSaveCheckErrorMessagePrqs( List<string> oldIdentifiers, string newIdentifier)
        {
            int count = 0;
            foreach (var oldIdentifier in oldIdentifiers)
            {
                if (_fieldSaveCheckErrorMessagePrqs.ContainsKey(oldIdentifier))
                {
                    foreach (Field field in _fieldSaveCheckErrorMessagePrqs[oldIdentifier])
                    {
                        ReplaceFieldSaveCheckErrorMessagePrq(field, oldIdentifier, newIdentifier);
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// The expression text is rewritten by RelinkExpression. The new text is
        /// then compiled into a fresh request and assigned back, because the existing request is
        /// only read, never edited.
        /// </summary>
        private void ReplaceFieldSaveCheckErrorMessagePrq(Field field, string oldIdentifier, string newIdentifier)
        {
            var expression = RelinkExpression(field.SaveCheckErrorMessagePrq.Expression, oldIdentifier, newIdentifier);
            var request = _database.Parser.CreateRequest(expression, OrgDbCreateRequestEnum.OrgDbCreateRequestCompileExpression);
            field.SaveCheckErrorMessagePrq = request;
        }

        /// <summary>
        /// Same lookup and count pattern as the field replacer, applied to workspace group titles.
        /// </summary>
        private int ReplaceWorkspaceGroupTitlePrqs(List<string> oldIdentifiers, string newIdentifier)
        {
            int count = 0;
            foreach (var oldIdentifier in oldIdentifiers)
            {
                if (_workspaceGroupTitlePrqs.ContainsKey(oldIdentifier))
                {
                    foreach (WorkspaceGroup workspaceGroup in _workspaceGroupTitlePrqs[oldIdentifier])
                    {
                        ReplaceWorkspaceGroupTitlePrq(workspaceGroup, oldIdentifier, newIdentifier);
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Rewrites and recompiles the workspace group title expression, then assigns the new
        /// request to the group.
        /// </summary>
        private void ReplaceWorkspaceGroupTitlePrq(WorkspaceGroup workspaceGroup, string oldIdentifier, string newIdentifier)
        {
            var expression = RelinkExpression(workspaceGroup.TitlePrq.Expression, oldIdentifier, newIdentifier);
            var request = _database.Parser.CreateRequest(expression, OrgDbCreateRequestEnum.OrgDbCreateRequestCompileExpression);
            workspaceGroup.TitlePrq = request;
        }

        /// <summary>
        /// Same lookup and count pattern, applied to workspace titles.
        /// </summary>
        private int ReplaceWorkspaceTitlePrqs(List<string> oldIdentifiers, string newIdentifier)
        {
            int count = 0;
            foreach (var oldIdentifier in oldIdentifiers)
            {
                if (_workspaceTitlePrqs.ContainsKey(oldIdentifier))
                {
                    foreach (Workspace workspace in _workspaceTitlePrqs[oldIdentifier])
                    {
                        ReplaceWorkspaceTitlePrq(workspace, oldIdentifier, newIdentifier);
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Rewrites and recompiles the workspace title expression, then assigns it back.
        /// </summary>
        private void ReplaceWorkspaceTitlePrq(Workspace workspace, string oldIdentifier, string newIdentifier)
        {
            var expression = RelinkExpression(workspace.TitlePrq.Expression, oldIdentifier, newIdentifier);
            var request = _database.Parser.CreateRequest(expression, OrgDbCreateRequestEnum.OrgDbCreateRequestCompileExpression);
            workspace.TitlePrq = request;
        }

        /// <summary>
        /// Relinks the main parser request of form controls filed in the primary-request index.
        /// </summary>
        private int ReplaceFormControlPrqs(List<string> oldIdentifiers, string newIdentifier)
        {
            int count = 0;
            foreach (var oldIdentifier in oldIdentifiers)
            {
                if (_formControlPrqs.ContainsKey(oldIdentifier))
                {
                    foreach (FormControl formControl in _formControlPrqs[oldIdentifier])
                    {
                        ReplaceFormControlPrq(formControl, oldIdentifier, newIdentifier);
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Builds a new compiled request from the rewritten expression and assigns it to the
        /// control's ParserRequest.
        /// </summary>
        private void ReplaceFormControlPrq(FormControl formControl, string oldIdentifier, string newIdentifier)
        {
            var expression = RelinkExpression(formControl.ParserRequest.Expression, oldIdentifier, newIdentifier);
            var request = _database.Parser.CreateRequest(expression, OrgDbCreateRequestEnum.OrgDbCreateRequestCompileExpression);
            formControl.ParserRequest = request;
        }

        /// <summary>
        /// Relinks tooltip requests. This index is separate from the primary one, so a control
        /// referring to a copy in both places is counted twice.
        /// </summary>
        private int ReplaceFormControlToolTipPrqs(List<string> oldIdentifiers, string newIdentifier)
        {
            int count = 0;
            foreach (var oldIdentifier in oldIdentifiers)
            {
                if (_formControlToolTipPrqs.ContainsKey(oldIdentifier))
                {
                    foreach (FormControl formControl in _formControlToolTipPrqs[oldIdentifier])
                    {
                        ReplaceFormControlToolTipPrq(formControl, oldIdentifier, newIdentifier);
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Rewrites and recompiles the tooltip expression, then assigns it back.
        /// </summary>
        private void ReplaceFormControlToolTipPrq(FormControl formControl, string oldIdentifier, string newIdentifier)
        {
            var expression = RelinkExpression(formControl.ToolTipParserRequest.Expression, oldIdentifier, newIdentifier);
            var request = _database.Parser.CreateRequest(expression, OrgDbCreateRequestEnum.OrgDbCreateRequestCompileExpression);
            formControl.ToolTipParserRequest = request;
        }

        /// <summary>
        /// Relinks list columns filed in the list column index and counts one per column.
        /// </summary>
        private int ReplaceListColumnTitlePrqs(List<string> oldIdentifiers, string newIdentifier)
        {
            int count = 0;
            foreach (var oldIdentifier in oldIdentifiers)
            {
                if (_listColumnTitlePrqIdentifiers.ContainsKey(oldIdentifier))
                {
                    foreach (ListColumn listColumn in _listColumnTitlePrqIdentifiers[oldIdentifier])
                    {
                        ReplaceListColumnTitlePrq(listColumn, oldIdentifier, newIdentifier);
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Rewrites the column's TitlePrq expression, compiles it and assigns the result back to
        /// TitlePrq.
        /// </summary>
        private void ReplaceListColumnTitlePrq(ListColumn listColumn, string oldIdentifier, string newIdentifier)
        {
            var expression = RelinkExpression(listColumn.TitlePrq.Expression, oldIdentifier, newIdentifier);
            var request = _database.Parser.CreateRequest(expression,OrgDbCreateRequestEnum.OrgDbCreateRequestCompileExpression);
            listColumn.TitlePrq = request;
        }
        /// <summary>
        /// Unlike the expression replacers, the VBA replacers overwrite the whole tag with the new
        /// identifier instead of replacing a substring. This works because the index key is the
        /// complete tag text.
        /// </summary>
        private int ReplaceWordVbaControlTags(List<string> oldIdentifiers, string newIdentifier)
        {
            int count = 0;
            foreach (var oldIdentifier in oldIdentifiers)
            {
                if (_wordVbaControlTags.ContainsKey(oldIdentifier))
                {
                    foreach (var control in _wordVbaControlTags[oldIdentifier])
                    {
                        control.Tag = newIdentifier;
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Assigns the new identifier to the stored Tag property of each indexed Word user form,
        /// which writes it into the template's form.
        /// </summary>
        private int ReplaceWordVbaFormTags(List<string> oldIdentifiers, string newIdentifier)
        {
            int count = 0;
            foreach (var oldIdentifier in oldIdentifiers)
            {
                if (_wordVbaFormTags.ContainsKey(oldIdentifier))
                {
                    foreach (var property in _wordVbaFormTags[oldIdentifier])
                    {
                        property.Value = newIdentifier;
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Sets the Tag of each indexed control in the database's VBA project to the original's
        /// identifier.
        /// </summary>
        private int ReplaceDatabaseVbaControlTags(List<string> oldIdentifiers, string newIdentifier)
        {
            int count = 0;
            foreach (var oldIdentifier in oldIdentifiers)
            {
                if (_databaseVbaControlTags.ContainsKey(oldIdentifier))
                {
                    foreach (var control in _databaseVbaControlTags[oldIdentifier])
                    {
                        control.Tag = newIdentifier;
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Writes the original's identifier into the Tag property of each indexed user form in the
        /// database's VBA project.
        /// </summary>
        private int ReplaceDatabaseVbaFormTags(List<string> oldIdentifiers, string newIdentifier)
        {
            int count = 0;
            foreach (var oldIdentifier in oldIdentifiers)
            {
                if (_databaseVbaFormTags.ContainsKey(oldIdentifier))
                {
                    foreach (var property in _databaseVbaFormTags[oldIdentifier])
                    {
                            property.Value = newIdentifier;
                            count++;
                    }
                }
            }
            return count;
        }

        #endregion

        /// <summary>
        /// Two entries are duplicates only if their identifiers differ, their description and
        /// technical description match, and their text compares equal in every current culture. An
        /// entry with its own identifier is never a duplicate of itself. With an empty culture
        /// list, only the descriptions decide the result.
        /// </summary>
        private bool IsDuplicate(braraVio.Translation.Core.Translation translation1, braraVio.Translation.Core.Translation translation2)
        {
            if (translation1.Identifier == translation2.Identifier) return false;
            if (translation1.Description != translation2.Description || translation1.TechDescription != translation2.TechDescription) return false;
            foreach (var culture in _currentCultures)
            {
                if (translation1.Translations[culture] != translation2.Translations[culture]) return false;
            }
            return true;
        }

        /// <summary>
        /// Only check boxes, command buttons, frames, labels and option buttons count as tag
        /// holders. Any other control type and a null control return false.
        /// </summary>
        private bool VbaControlHasValidType(Microsoft.Vbe.Interop.Forms.Control control)
        {
            if (control is CheckBox) return true;
            if (control is CommandButton) return true;
            if (control is Frame ) return true;
            if (control is Label) return true;
            if (control is OptionButton) return true;
            return false;
        }
        
    }
}
