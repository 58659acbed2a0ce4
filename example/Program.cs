/*
 * Builds a ten-field, six-contact database on ActApplication and fills the host menu with eight
 * items. It then loads ActPlugin, logs on and prints the menu. Next it clicks the one command that
 * is not a host item and reports whether any view was shown. Finally it logs off and prints the
 * menu again. Loading must come before LogOn, because LogOn only raises AfterLogon to the handlers
 * attached at that moment.
 */
using System;
using System.Linq;
using Act.Framework;
using Act.Framework.Contacts;
using Act.Framework.Database;
using Act.UI;
using Act.UI.Core;
using ListLookup;

namespace Example
{
    /// <summary>
    /// Does the host's part for the plug-in, with the host stand-in from stubs/Act: a small contact
    /// database, loading the plug-in, logging on, clicking its command and logging off.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Field type 14 has no named member in FieldDataType, so it is cast as it stands.
            ContactFieldDescriptor[] fields =
            {
                new ContactFieldDescriptor("Name", "NAME", FieldDataType.Character),
                new ContactFieldDescriptor("Company", "COMPANY", FieldDataType.InitialCaps),
                new ContactFieldDescriptor("City", "CITY", FieldDataType.Uppercase),
                new ContactFieldDescriptor("E-mail", "EMAIL", FieldDataType.Email),
                new ContactFieldDescriptor("Phone", "PHONE", FieldDataType.Phone),
                new ContactFieldDescriptor("Balance", "BALANCE", FieldDataType.Currency),
                new ContactFieldDescriptor("Birthday", "BIRTHDAY", FieldDataType.Date),
                new ContactFieldDescriptor("Call time", "CALLTIME", FieldDataType.Time),
                new ContactFieldDescriptor("Newsletter", "NEWSLETTER", FieldDataType.YesNo),
                new ContactFieldDescriptor("Attachment", "ATTACHMENT", (FieldDataType)14),
            };
            // Column names in field order; each row below lists its values in the same order, so
            // row[i] belongs to columns[i].
            string[] columns = fields.Select(f => f.ColumnName).ToArray();
            // Values keep their own types (decimal balances, DateTime birthdays, text times and
            // Yes/No), and Criteria later reads each one by its field's type.
            object[][] rows =
            {
                new object[] { "Ann Archer", "Acme", "BOSTON", "ann@acme.example", "555-0101", 120.50m, new DateTime(1980, 3, 7), "9:30 AM", "Yes", "a.pdf" },
                new object[] { "Bob Baker", "Globex", "DENVER", "bob@globex.example", "555-0102", 0m, new DateTime(1975, 11, 2), "2:00 PM", "No", "b.pdf" },
                new object[] { "Cid Carter", "Acme", "BOSTON", "cid@acme.example", "555-0103", 75m, new DateTime(1990, 3, 21), "4:15 PM", "Yes", "c.pdf" },
                new object[] { "Dee Dunn", "Initech", "AUSTIN", "dee@initech.example", "555-0104", 300m, new DateTime(1985, 7, 7), "2:00 PM", "No", "d.pdf" },
                new object[] { "Eve Evans", "Globex", "DENVER", "eve@globex.example", "555-0105", 42.25m, new DateTime(1992, 12, 24), "11:00 AM", "Yes", "e.pdf" },
                new object[] { "Fay Fisher", "Umbrella", "SEATTLE", "fay@umbrella.example", "555-0106", 120.50m, new DateTime(1968, 3, 7), "8:45 AM", "No", "f.pdf" },
            };
            // Select is lazy: the contacts are built once, when ContactManager's constructor calls
            // ToList on them.
            var contacts = rows.Select(row =>
            {
                // The first value doubles as the contact's full name, which views print.
                var contact = new Contact((string)row[0]);
                for (int i = 0; i < columns.Length; i++) contact[columns[i]] = row[i];
                return contact;
            });
            // ActFramework builds the contact and lookup managers, and ActApplication adds the
            // explorer and UI managers around it.
            var app = new ActApplication(new ActFramework(fields, contacts));

            // The host's own menu, named as the string-table stand-in names the one the plug-in asks for.
            CommandBarControl menu = app.Explorer.CommandBarCollection["#954"].ControlCollection["#988"];
            // These names are also used below to tell the host's items from the plug-in's.
            string[] hostItems = { "New Contact", "Duplicate Contact", "Delete Contact", "Lookup", "Write", "Schedule", "Reports", "Options" };
            // Position 99 is past the end of the menu, so AddSubItem's Math.Min appends each item
            // and the listed order is kept.
            foreach (string item in hostItems) menu.AddSubItem(new CommandBarButton(item, item, null, "host:" + item, string.Empty), 99);

            new ActPlugin().OnLoad(app);
            app.LogOn();
            PrintMenu(menu);

            // Single throws unless exactly one button has a name outside hostItems, so the run
            // stops if the plug-in added no command or several.
            CommandBarButton command = menu.SubItems.OfType<CommandBarButton>().Single(b => !hostItems.Contains(b.Name));
            Console.WriteLine("Clicking " + command.Name);
            // Raises Click only to handlers attached to this button; with none, nothing happens.
            command.PerformClick();
            // ShownViews only grows through ShowDetailView or ShowListView, so an empty list means
            // the click called neither.
            if (app.UIContactManager.ShownViews.Count == 0) Console.WriteLine("The host shows no view.");

            // Raises BeforeLogoff; the print that follows shows what the menu holds afterwards.
            app.LogOff();
            PrintMenu(menu);
        }

        private static void PrintMenu(CommandBarControl menu)
        {
            // Prints the names joined by " | ", for example "Menu #988: New Contact | Duplicate
            // Contact | ...".
            Console.WriteLine("Menu " + menu.Name + ": " + string.Join(" | ", menu.SubItems.Cast<CommandBarControl>().Select(c => c.Name)));
        }
    }
}
