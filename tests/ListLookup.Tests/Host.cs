using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Act.Framework;
using Act.Framework.Contacts;
using Act.Framework.Database;
using Act.Framework.Lookups;
using Act.UI;
using Act.UI.Core;
using ListLookup.Forms;
using Xunit;

// The plug-in keeps its resources and operators in static fields, and the dialogs share one
// screen: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ListLookup.Tests
{
    /// <summary>
    /// Joins ActPlugin to the host stand-in as the host does, over a small contact database, and
    /// plays the user: in the dialog, and by closing each message box and noting its text.
    /// </summary>
    internal sealed class Host
    {
        internal static readonly ContactFieldDescriptor Name = new ContactFieldDescriptor("Name", "NAME", FieldDataType.Character);
        internal static readonly ContactFieldDescriptor Company = new ContactFieldDescriptor("Company", "COMPANY", FieldDataType.InitialCaps);
        internal static readonly ContactFieldDescriptor Email = new ContactFieldDescriptor("E-mail", "EMAIL", FieldDataType.Email);
        internal static readonly ContactFieldDescriptor Birthday = new ContactFieldDescriptor("Birthday", "BIRTHDAY", FieldDataType.Date);
        internal static readonly ContactFieldDescriptor CallTime = new ContactFieldDescriptor("Call time", "CALLTIME", FieldDataType.Time);

        private static readonly ContactFieldDescriptor[] Fields =
        {
            Name, Company, Email, Birthday, CallTime,
            new ContactFieldDescriptor("Attachment", "ATTACHMENT", (FieldDataType)14),
            new ContactFieldDescriptor("Picture", "PICTURE", (FieldDataType)15),
            new ContactFieldDescriptor("Record key", "RECORDKEY", 0),
            new ContactFieldDescriptor("Hidden column", "#1794", FieldDataType.Character),
        };

        internal readonly ActApplication App;
        internal readonly List<string> Messages = new List<string>();

        internal Host()
        {
            var contacts = new[]
            {
                NewContact("Ann Archer", "Acme", "ann@acme.example", new DateTime(1980, 3, 7), "9:30 AM"),
                NewContact("Bob Baker", "Globex", "bob@globex.example", new DateTime(1975, 11, 2), "2:00 PM"),
                NewContact("Cid Carter", "Acme", "cid@acme.example", new DateTime(1990, 3, 21), "4:15 PM"),
                NewContact("Dee Dunn", "Initech", "dee@initech.example", new DateTime(1985, 7, 7), "2:00 PM"),
            };
            App = new ActApplication(new ActFramework(Fields, contacts));
            for (int i = 0; i < 8; i++) Menu.AddSubItem(new CommandBarButton("Host item " + i, "", null, "host:" + i, ""), i);
            new ActPlugin().OnLoad(App);
            App.LogOn();
        }

        private static Contact NewContact(string name, string company, string email, DateTime birthday, string callTime)
        {
            var contact = new Contact(name);
            contact[Name.ColumnName] = name;
            contact[Company.ColumnName] = company;
            contact[Email.ColumnName] = email;
            contact[Birthday.ColumnName] = birthday;
            contact[CallTime.ColumnName] = DateTime.Parse(callTime);
            return contact;
        }

        /// <summary>The menu the plug-in puts its command into (string 988 of bar 954).</summary>
        internal CommandBarControl Menu => App.Explorer.CommandBarCollection["#954"].ControlCollection["#988"];

        /// <summary>The plug-in's commands in the menu.</summary>
        internal List<CommandBarButton> Commands =>
            Menu.SubItems.OfType<CommandBarButton>().Where(c => c.Command.StartsWith(AppInfo.ButtonURIDomain)).ToList();

        internal List<string> ShownViews => App.UIContactManager.ShownViews;

        internal bool LookupRun => App.ActFramework.Lookups.CurrentLookup != null;

        /// <summary>Clicks the plug-in's command; when the dialog opens, the user acts in it.</summary>
        internal void Click(Action<FormMain> user)
        {
            CommandBarButton command = Commands.Single();
            WhileOpen(() => command.PerformClick(), user);
        }

        /// <summary>Picks the field and the operator, types the text and clicks OK.</summary>
        internal void Lookup(ContactFieldDescriptor field, OperatorEnum op, string text)
        {
            Click(dialog =>
            {
                Pick(dialog, field);
                ComboBox operators = Control<ComboBox>(dialog, "cboOperator");
                operators.SelectedItem = operators.Items.Cast<OperatorEnumEx>().Single(o => o.Operator == op);
                Control<TextBox>(dialog, "txtSearch").Text = text;
                Control<Button>(dialog, "btnOK").PerformClick();
            });
        }

        internal static void Pick(FormMain dialog, ContactFieldDescriptor field)
        {
            ComboBox fields = Control<ComboBox>(dialog, "cmbFields");
            fields.SelectedItem = fields.Items.Cast<ContactFieldDescriptor>().Single(f => f.ColumnName == field.ColumnName);
        }

        internal static T Control<T>(FormMain dialog, string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        /// <summary>
        /// Runs the action while a timer answers the windows it opens: the user acts in the
        /// dialog once, and each message box is noted as "caption: text" and closed. Under Mono
        /// the message box keeps its text in the field msgbox_text.
        /// </summary>
        internal void WhileOpen(Action action, Action<FormMain> user = null)
        {
            var handled = new HashSet<Form>();
            Exception failure = null;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (sender, args) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && handled.Add(f)).ToList())
                    {
                        if (!(form is FormMain dialog))
                        {
                            Messages.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form));
                            form.Close();
                            continue;
                        }
                        try
                        {
                            user(dialog);
                        }
                        catch (Exception e)
                        {
                            failure = e;
                        }
                        if (dialog.DialogResult == DialogResult.None) dialog.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                action();
            }
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }
    }
}
