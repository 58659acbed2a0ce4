/*
 * Adds a lookup command to the host application's menu and to the toolbars of two view types, then
 * runs a contact lookup built from a field, an operator and one or more values the user types into
 * a dialog. OnLoad only subscribes to application events. The real setup happens at each logon:
 * the resource manager is picked first, then the button, then the operator table, because the
 * captions for both come through ResMan. View load and unload events move the button on and off
 * toolbars, and logoff takes it off the menu. A button click refreshes the field list, shows the
 * dialog and passes the chosen field, text and operator to RunLookup, which turns each value into
 * criteria by field type and shows the matching contacts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Act.Framework;
using Act.Framework.Contacts;
using Act.Framework.Database;
using Act.Framework.Lookups;
using Act.Shared.Collections;
using Act.UI;
using Act.UI.Core;

namespace ListLookup
{
    /// <summary>
    /// Entry type for the IPlugin interface. The static ResMan, LANGUAGE and OperatorLookup stay
    /// null until the first AfterLogon, so other code that reads them before then gets null.
    /// </summary>
    public class ActPlugin : IPlugin
    {
        private ActApplication application;
        private ActFramework framework;
        /// <summary>
        /// Menu control resolved in InitializeButton. The button is added under it at logon and on
        /// matching view loads, and removed on every view load and at logoff.
        /// </summary>
        private CommandBarControl menuControl;
        private CommandBarButton lookupButton;
        /// <summary>
        /// Command string built from AppInfo parts. It identifies an earlier copy of the button on
        /// the menu and on view toolbars, so that copy can be replaced rather than duplicated.
        /// </summary>
        private string buttonCommand;
        /// <summary>
        /// Rebuilt on every button click rather than at logon, so the dialog always gets the
        /// current field descriptors.
        /// </summary>
        internal List<ContactFieldDescriptor> contactFields;

        /// <summary>
        /// Chosen by culture in InitializeLanguage. Before the first logon it is null, so any
        /// GetString call made then throws NullReferenceException.
        /// </summary>
        public static ResourceManager ResMan;
        public static string LANGUAGE;

        public string ProductName => AppInfo.AppName;

        /// <summary>
        /// Maps a table key to an OperatorEnumEx that pairs a localized caption with a framework
        /// operator value. It is replaced with a new dictionary at each logon.
        /// </summary>
        internal static Dictionary<string, OperatorEnumEx> OperatorLookup;

        public ActPlugin()
        {
        }

        /// <summary>
        /// Only stores references and subscribes to events. No UI is built here because ResMan is
        /// not set until logon.
        /// </summary>
        public void OnLoad(ActApplication actApp)
        {
            this.application = actApp;
            this.framework = (ActFramework)this.application.ActFramework;
            this.application.AfterLogon += OnAfterLogon;
            this.application.BeforeLogoff += OnBeforeLogoff;
            this.application.ViewLoaded += OnViewLoaded;
            this.application.ViewUnloaded += OnViewUnloaded;
        }

        /// <summary>
        /// Does nothing, so the four event subscriptions made in OnLoad stay attached.
        /// </summary>
        public void OnUnLoad() { }

        /// <summary>
        /// Returns the shared string table entry at the given index. Each call site uses its own
        /// fixed index, and the same index always gives the same text.
        /// </summary>
        internal static string LookupString(int index)
        {
            return (string)StringTable.LocalizedStrings.GetString(index);
        }

        /// <summary>
        /// The order matters: InitializeButton and InitializeOperators both read captions through
        /// ResMan, which InitializeLanguage sets.
        /// </summary>
        private void OnAfterLogon(object sender, EventArgs e)
        {
            InitializeLanguage();
            InitializeButton();
            InitializeOperators();
        }

        /// <summary>
        /// Each entry's caption is fetched from ResMan with a table key and paired with a fixed
        /// OperatorEnum value. Because the table is built with a collection initializer, two equal
        /// keys would throw ArgumentException during logon.
        /// </summary>
        private void InitializeOperators()
        {
            OperatorLookup = new Dictionary<string, OperatorEnumEx>
            {
                { LookupString(0), new OperatorEnumEx(ResMan.GetString(LookupString(0)), (OperatorEnum)16) },
                { LookupString(22), new OperatorEnumEx(ResMan.GetString(LookupString(22)), (OperatorEnum)9) },
                { LookupString(40), new OperatorEnumEx(ResMan.GetString(LookupString(40)), (OperatorEnum)0) },
                { LookupString(60), new OperatorEnumEx(ResMan.GetString(LookupString(60)), (OperatorEnum)100) },
                { LookupString(88), new OperatorEnumEx(ResMan.GetString(LookupString(88)), (OperatorEnum)18) },
                { LookupString(110), new OperatorEnumEx(ResMan.GetString(LookupString(110)), (OperatorEnum)14) },
                { LookupString(142), new OperatorEnumEx(ResMan.GetString(LookupString(182)), (OperatorEnum)101) },
                { LookupString(224), new OperatorEnumEx(ResMan.GetString(LookupString(224)), (OperatorEnum)2) },
                { LookupString(244), new OperatorEnumEx(ResMan.GetString(LookupString(244)), (OperatorEnum)3) },
                { LookupString(262), new OperatorEnumEx(ResMan.GetString(LookupString(262)), (OperatorEnum)5) },
                { LookupString(288), new OperatorEnumEx(ResMan.GetString(LookupString(288)), (OperatorEnum)6) },
                { LookupString(328), new OperatorEnumEx(ResMan.GetString(LookupString(328)), (OperatorEnum)7) },
                { LookupString(348), new OperatorEnumEx(ResMan.GetString(LookupString(348)), (OperatorEnum)8) },
                { LookupString(382), new OperatorEnumEx(ResMan.GetString(LookupString(382)), (OperatorEnum)17) },
                { LookupString(408), new OperatorEnumEx(ResMan.GetString(LookupString(408)), (OperatorEnum)4) },
                { LookupString(432), new OperatorEnumEx(ResMan.GetString(LookupString(432)), (OperatorEnum)15) },
                { LookupString(454), new OperatorEnumEx(ResMan.GetString(LookupString(454)), (OperatorEnum)10) },
                { LookupString(476), new OperatorEnumEx(ResMan.GetString(LookupString(476)), (OperatorEnum)11) },
                { LookupString(500), new OperatorEnumEx(ResMan.GetString(LookupString(500)), (OperatorEnum)1) },
                { LookupString(524), new OperatorEnumEx(ResMan.GetString(LookupString(524)), (OperatorEnum)12) },
                { LookupString(548), new OperatorEnumEx(ResMan.GetString(LookupString(548)), (OperatorEnum)13) },
                { LookupString(572), new OperatorEnumEx(ResMan.GetString(LookupString(572)), (OperatorEnum)19) }
            };
        }

        /// <summary>
        /// The first branch matches the culture name by prefix. The next two need an exact match,
        /// and any other culture falls through to the default resource set. Each ResourceManager
        /// reads resources embedded in this assembly, and LANGUAGE is set in step with it.
        /// </summary>
        private void InitializeLanguage()
        {
            // The string comparisons below are case-sensitive, so the culture name is lowercased
            // first.
            string cult = CultureInfo.CurrentCulture.Name.ToLower();

            if (cult.StartsWith(LookupString(596)) || cult.StartsWith(LookupString(604)))
            {
                ResMan = new ResourceManager(LookupString(618), Assembly.GetExecutingAssembly());
                LANGUAGE = LookupString(674);
            }
            else if (cult == LookupString(688))
            {
                ResMan = new ResourceManager(LookupString(702), Assembly.GetExecutingAssembly());
                LANGUAGE = LookupString(758);
            }
            else if (cult == LookupString(772) || cult == LookupString(780))
            {
                ResMan = new ResourceManager(LookupString(794), Assembly.GetExecutingAssembly());
                LANGUAGE = LookupString(850);
            }
            else
            {
                ResMan = new ResourceManager("xlgyUL08CtQpfNW4dv.ViHRhlSW5KHksjyAIH", Assembly.GetExecutingAssembly());
                LANGUAGE = LookupString(864);
            }
        }

        /// <summary>
        /// Builds the command string from five parts and creates the button with two localized
        /// texts. It then finds a menu control through two table keys and puts the button there,
        /// first removing any earlier button with the same command.
        /// </summary>
        private void InitializeButton()
        {
            this.buttonCommand = string.Concat(new string[] { AppInfo.ButtonURIDomain, LookupString(872), AppInfo.ButtonToolname, LookupString(882), AppInfo.ButtonToolname });
            this.lookupButton = new CommandBarButton(ResMan.GetString(LookupString(900)), ResMan.GetString(LookupString(924)), null, this.buttonCommand, string.Empty);
            this.lookupButton.Icon = Properties.Resources.act;
            this.lookupButton.Click += OnLookupButtonClick;
            this.menuControl = this.application.Explorer.CommandBarCollection[LookupString(954)].ControlCollection[LookupString(988)];
            // The loop removes only the first sub item whose Command matches, then stops, so
            // exactly one old copy is replaced.
            if (this.menuControl.ContainsSubItem(this.lookupButton.Command))
            {
                IEnumerator items = this.menuControl.SubItems.GetEnumerator();
                items.Reset();
                while (items.MoveNext())
                {
                    // This assumes every sub item is a CommandBarButton. Any other type throws
                    // InvalidCastException here.
                    if (((CommandBarButton)items.Current).Command == this.lookupButton.Command)
                    {
                        this.menuControl.RemoveSubItem((CommandBarButton)items.Current);
                        break;
                    }
                }
            }
            this.menuControl.AddSubItem(this.lookupButton, 6);
        }

        /// <summary>
        /// Sorts the descriptors by DisplayName, then drops three field types and one column, so
        /// the dialog lists the remaining fields alphabetically.
        /// </summary>
        private void LoadContactFields()
        {
            contactFields = new List<ContactFieldDescriptor>();
            foreach (var cField in framework.Contacts.GetContactFieldDescriptors().OrderBy(x => x.DisplayName).ToList())
            {
                if (cField.ACTFieldType != (FieldDataType)0 &&
                    cField.ACTFieldType != (FieldDataType)15 &&
                    cField.ACTFieldType != (FieldDataType)14 &&
                    cField.ColumnName != LookupString(1794))
                {
                    contactFields.Add(cField);
                }
            }
        }

        /// <summary>
        /// Only the menu entry is removed. The button object and its command are kept, and the next
        /// InitializeButton replaces them.
        /// </summary>
        private void OnBeforeLogoff(object sender, EventArgs e)
        {
            this.menuControl.RemoveSubItem(this.lookupButton);
        }

        /// <summary>
        /// Any dialog result other than Cancel counts as accept. The field, text and operator are
        /// read before Dispose because they come from the form. The form is disposed before
        /// RunLookup runs, so the dialog does not stay alive during the lookup.
        /// </summary>
        private void OnLookupButtonClick(object sender, EventArgs e)
        {
            LoadContactFields();
            var fO = new Forms.FormMain(contactFields);
            if (fO.ShowDialog() != DialogResult.Cancel)
            {
                ContactFieldDescriptor cField = fO.GetSelectedField();
                string textV = fO.GetSearchText();
                OperatorEnum ops = fO.GetSelectedOperator();
                fO.Dispose();
                RunLookup(cField, textV, ops);
                return;
            }
            fO.Dispose();
        }

        /// <summary>
        /// The menu entry is removed for every view and added back only for the two view types
        /// matched by full type name. For example, loading another view leaves the command off the
        /// menu until a matching view loads again.
        /// </summary>
        private void OnViewLoaded(object sender, ViewEventArgs e)
        {
            this.menuControl.RemoveSubItem(this.lookupButton);
            string viewName = e.View.GetType().FullName;
            if (viewName == LookupString(1318) || viewName == LookupString(1396))
            {
                // Takes the first bar in the view's collection and resolves the Explorer bar with
                // the same name. The Explorer bar is the one whose controls are changed.
                CommandBar viewBar = (CommandBar)((object[])e.View.GetCommandBarCollection())[0];
                CommandBar cB = this.application.Explorer.CommandBarCollection[viewBar.Name];
                if (this.lookupButton != null)
                {
                    // Removing before adding keeps a single copy if the bar already holds the
                    // command.
                    if (cB.ControlCollection.Contains(this.buttonCommand)) cB.ControlCollection.Remove(this.lookupButton);
                    cB.ControlCollection.Add(this.lookupButton);
                }
                // Setting IsVisible to false and then true leaves the bar visible, whatever its
                // state was before.
                cB.IsVisible = false;
                cB.IsVisible = true;
                this.menuControl.AddSubItem(this.lookupButton, 6);
            }
        }

        /// <summary>
        /// Mirrors OnViewLoaded for the same two view types, but only takes the button off the view
        /// toolbar. The menu entry is left for the next view load or logoff to remove.
        /// </summary>
        private void OnViewUnloaded(object sender, ViewEventArgs e)
        {
            string viewName = e.View.GetType().FullName;
            if (viewName == LookupString(1318) || viewName == LookupString(1396))
            {
                CommandBar viewBar = (CommandBar)((object[])e.View.GetCommandBarCollection())[0];
                CommandBar cB = this.application.Explorer.CommandBarCollection[viewBar.Name];
                if (this.lookupButton != null)
                {
                    cB.ControlCollection.Remove(this.lookupButton);
                }
                cB.IsVisible = false;
                cB.IsVisible = true;
            }
        }

        /// <summary>
        /// Builds one Criteria per usable value, each joined to the next by lOp, and closes the
        /// chain on the last one. It then swaps the current lookup for the result and opens the
        /// detail view or the list view depending on the number of matches.
        /// </summary>
        private void RunLookup(ContactFieldDescriptor cField, string textV, OperatorEnum ops)
        {
            List<string> find;
            CriteriaColumn cCol;
            List<Criteria> criteria;
            ContactList cList;
            LogicalOperator lOp;

            // The user's text is split on the marker, each piece is trimmed and blank pieces are
            // dropped, so "a;  ;b" style input gives two values; blank input stops here with a
            // warning.
            find = textV.Split(new[] { LookupString(1822) }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            if (find.Count == 0)
            {
                MessageBox.Show(ResMan.GetString(LookupString(1830)),
                    ResMan.GetString(LookupString(900)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            cCol = this.framework.Lookups.GetCriteriaColumn(cField);
            criteria = new List<Criteria>();
            // Every criterion gets this joining operator, except the last, whose operator is reset
            // after the switch. Only operator 4 selects the other joining value.
            lOp = (LogicalOperator)2;
            if (ops == (OperatorEnum)4)
            {
                lOp = (LogicalOperator)1;
            }

            // Number, integer and small-integer values go through Parser and back to text, so the
            // criterion holds the parsed form rather than the typed text. Text-like types pass
            // each value as typed. A field type not listed adds nothing and ends in the warning
            // below.
            switch (cField.ACTFieldType)
            {
                case (FieldDataType)8:
                case (FieldDataType)9:
                    foreach (var ss in find)
                    {
                        // Each value adds a criterion whatever GetDecimal returns for it. The date
                        // and time branches, by contrast, skip values that do not parse.
                        decimal dss = Parser.GetDecimal(ss);
                        criteria.Add(new Criteria(lOp, 0, 0, cCol, ops, dss.ToString()));
                    }
                    break;
                case (FieldDataType)1:
                case (FieldDataType)2:
                case (FieldDataType)3:
                case (FieldDataType)4:
                case (FieldDataType)5:
                case (FieldDataType)6:
                case (FieldDataType)16:
                case (FieldDataType)17:
                    foreach (var ss in find)
                    {
                        criteria.Add(new Criteria(lOp, 0, 0, cCol, ops, ss));
                    }
                    break;
                case (FieldDataType)7:
                    foreach (var ss in find)
                    {
                        int iss = Parser.GetIntValue(ss);
                        criteria.Add(new Criteria(lOp, 0, 0, cCol, ops, iss.ToString()));
                    }
                    break;
                case (FieldDataType)11:
                    foreach (var ss in find)
                    {
                        // Values that fail the exact time parse are dropped without a message.
                        // Only the short time string is passed on.
                        DateTimeReturn dtt = Parser.GetTimeValueExact(ss);
                        if (dtt.IsValidDateTime)
                        {
                            criteria.Add(new Criteria(lOp, 0, 0, cCol, ops, dtt.DateTimeValue.ToShortTimeString()));
                        }
                    }
                    break;
                case (FieldDataType)10:
                case (FieldDataType)12:
                case (FieldDataType)13:
                    foreach (var ss in find)
                    {
                        // For date types, only operators 3, 4, 17, 19 and 18 produce criteria. The
                        // month, year and day cases pass just that one component, formatted
                        // through table entry 1864. For example, a value whose month parses as 7
                        // passes 7 through that format.
                        switch (ops)
                        {
                            case (OperatorEnum)3:
                            case (OperatorEnum)4:
                                DateTimeReturn dt = Parser.GetDateValueExact(ss);
                                if (dt.IsValidDateTime)
                                {
                                    // Unlike the other branches, this passes the DateTime value
                                    // itself rather than a string.
                                    criteria.Add(new Criteria(lOp, 0, 0, cCol, ops, dt.DateTimeValue));
                                }
                                break;
                            case (OperatorEnum)17:
                                DateTimeReturn dtmth = Parser.GetDateValueMonth(ss);
                                if (dtmth.IsValidDateTime)
                                {
                                    criteria.Add(new Criteria(lOp, 0, 0, cCol, ops, string.Format(LookupString(1864), dtmth.DateTimeValue.Month)));
                                }
                                break;
                            case (OperatorEnum)19:
                                DateTimeReturn dty = Parser.GetDateValueYear(ss);
                                if (dty.IsValidDateTime)
                                {
                                    criteria.Add(new Criteria(lOp, 0, 0, cCol, ops, string.Format(LookupString(1864), dty.DateTimeValue.Year)));
                                }
                                break;
                            case (OperatorEnum)18:
                                DateTimeReturn dtd = Parser.GetDateValueDay(ss);
                                if (dtd.IsValidDateTime)
                                {
                                    criteria.Add(new Criteria(lOp, 0, 0, cCol, ops, string.Format(LookupString(1864), dtd.DateTimeValue.Day)));
                                }
                                break;
                        }
                    }
                    break;
                case (FieldDataType)102:
                    foreach (var ss in find)
                    {
                        // Values for this type are parsed to a short and passed back as text.
                        short ssmall = Parser.GetTinyIntValue(ss);
                        criteria.Add(new Criteria(lOp, 0, 0, cCol, ops, ssmall.ToString()));
                    }
                    break;
            }

            // Reached when every value failed to parse, or when the field type and operator pair
            // is not handled. The message joins two localized texts with the same separator string
            // used to split the input.
            if (criteria.Count == 0)
            {
                MessageBox.Show(ResMan.GetString(LookupString(1874)) + LookupString(1822) + ResMan.GetString(LookupString(1900)),
                    AppInfo.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // With N criteria, the first N-1 keep lOp and the last gets 0, so nothing follows it.
            // With one value, that single criterion gets 0. The earlier Count check keeps the
            // index in range.
            criteria[criteria.Count - 1].LogicalOperator = (LogicalOperator)0;
            // The contacts are read with null sort criteria, so they come back in no particular
            // order.
            cList = this.framework.Lookups.LookupContactsReplace(criteria.ToArray(), true, true).GetContacts((SortCriteria[])null);
            // When nothing matches, an information message is shown and the current lookup and
            // view are left unchanged.
            if (cList.Count == 0)
            {
                MessageBox.Show(ResMan.GetString(LookupString(1942)),
                    ResMan.GetString(LookupString(900)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.application.UILookupManager.LookupContacts(cList);
            // Exactly one contact opens the detail view; two or more open the list view.
            if (cList.Count == 1)
            {
                this.application.UIContactManager.ShowDetailView();
            }
            else
            {
                this.application.UIContactManager.ShowListView();
            }
        }
    }
}
