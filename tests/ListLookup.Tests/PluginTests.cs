/*
 * xUnit tests drive the list lookup plug-in through a Host helper. They check where its menu
 * command sits across log-on, log-off and view loads, what the lookup dialog offers for each
 * field, and which view or message each lookup produces. Each test builds its own Host, acts
 * through its App, a dialog callback or the Lookup helper, and then asserts on the commands, menu
 * items, shown views and messages the Host records.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Act.Framework.Lookups;
using Act.UI.Core;
using Xunit;

namespace ListLookup.Tests
{
    public class PluginTests
    {
        [Fact]
        public void LogOnPutsTheCommandWithItsIconAtPositionSixOnce()
        {
            var host = new Host();
            CommandBarButton command = host.Commands.Single();
            // Position six is the command's slot. Logging on again must not add a second copy, so
            // the menu holds nine items, one more than the eight left after log-off or a view
            // change.
            Assert.Same(command, host.Menu.SubItems[6]);
            Assert.NotNull(command.Icon);

            host.App.LogOn();
            Assert.Same(host.Commands.Single(), host.Menu.SubItems[6]);
            Assert.Equal(9, host.Menu.SubItems.Count);
        }

        [Fact]
        public void DialogListsFieldsByNameAndOffersOperatorsByFieldType()
        {
            var host = new Host();
            List<string> fields = null;
            var offered = new Dictionary<string, string>();
            host.Click(dialog =>
            {
                // The callback reads the dialog's controls while it is open; the expected field
                // list is in alphabetical order of display name.
                fields = Host.Control<ComboBox>(dialog, "cmbFields").Items.Cast<object>().Select(f => f.ToString()).ToList();
                foreach (var field in new[] { Host.Name, Host.Email, Host.Birthday })
                {
                    Host.Pick(dialog, field);
                    ComboBox operators = Host.Control<ComboBox>(dialog, "cboOperator");
                    // Each entry records the operators offered for the picked field and, after the
                    // slash, the preselected one: Name offers six, E-mail two and Birthday five,
                    // all starting on EqualTo.
                    offered[field.DisplayName] = string.Join(" ", operators.Items.Cast<OperatorEnumEx>().Select(o => o.Operator))
                        + " / " + ((OperatorEnumEx)operators.SelectedItem).Operator;
                }
                Host.Control<Button>(dialog, "btnCA").PerformClick();
            });

            Assert.Equal(new[] { "Birthday", "Call time", "Company", "E-mail", "Name" }, fields);
            Assert.Equal("Contains DoesNotContain EndsWith EqualTo NotEqualTo StartsWith / EqualTo", offered["Name"]);
            Assert.Equal("EqualTo NotEqualTo / EqualTo", offered["E-mail"]);
            Assert.Equal("DayEquals EqualTo MonthEquals NotEqualTo YearEquals / EqualTo", offered["Birthday"]);
        }

        [Fact]
        public void OkWaitsForTextAndCancelRunsNoLookup()
        {
            var host = new Host();
            bool okBefore = true, okAfter = false;
            host.Click(dialog =>
            {
                Host.Pick(dialog, Host.Name);
                Button ok = Host.Control<Button>(dialog, "btnOK");
                // OK is read before and after typing into the search box; it must start disabled
                // and become enabled once there is text.
                okBefore = ok.Enabled;
                Host.Control<TextBox>(dialog, "txtSearch").Text = "Ann";
                okAfter = ok.Enabled;
                Host.Control<Button>(dialog, "btnCA").PerformClick();
            });

            Assert.False(okBefore);
            Assert.True(okAfter);
            Assert.False(host.LookupRun);
            Assert.Empty(host.ShownViews);
        }

        [Fact]
        public void OneMatchShowsTheDetailViewSeveralTheListViewNoneAMessage()
        {
            var host = new Host();
            // Lowercase "ann archer" still finds Ann Archer, a single match, so the detail view
            // opens. Acme matches two contacts and gives the list view, and Umbrella matches none
            // and gives only the message.
            host.Lookup(Host.Name, OperatorEnum.EqualTo, "ann archer");
            host.Lookup(Host.Company, OperatorEnum.EqualTo, "Acme");
            host.Lookup(Host.Company, OperatorEnum.EqualTo, "Umbrella");

            Assert.Equal(new[] { "Detail view: Ann Archer", "List view: Ann Archer, Cid Carter" }, host.ShownViews);
            Assert.Equal(new[] { "#900: #1942" }, host.Messages);
        }

        [Fact]
        public void ValuesJoinedByTheMarkerFindEachAndNotEqualToJoinsWithAnd()
        {
            var host = new Host();
            // StartsWith looks up each value between markers on its own and finds both Ann and
            // Bob. NotEqualTo instead requires every value to differ, which leaves only Dee Dunn
            // outside Acme and Globex.
            host.Lookup(Host.Name, OperatorEnum.StartsWith, "ann#1822bob");
            host.Lookup(Host.Company, OperatorEnum.NotEqualTo, "Acme#1822Globex");

            Assert.Equal(new[] { "List view: Ann Archer, Bob Baker", "Detail view: Dee Dunn" }, host.ShownViews);
        }

        [Fact]
        public void ExactDateAndTimeFindTheirContacts()
        {
            var host = new Host();
            host.Lookup(Host.Birthday, OperatorEnum.EqualTo, "3/7/1980");
            host.Lookup(Host.CallTime, OperatorEnum.EqualTo, "2:00 pm");

            Assert.Equal(new[] { "Detail view: Ann Archer", "List view: Bob Baker, Dee Dunn" }, host.ShownViews);
        }

        [Fact]
        public void BlankPieceBetweenTwoValuesAddsNothing()
        {
            var host = new Host();
            // The whitespace-only piece between the markers is dropped rather than matching
            // everything, so only Ann and Bob are listed.
            host.Lookup(Host.Name, OperatorEnum.Contains, "Ann#1822   #1822Bob");

            Assert.Equal(new[] { "List view: Ann Archer, Bob Baker" }, host.ShownViews);
        }

        [Fact]
        public void EmptyListAndUnreadableDateWarnWithoutALookup()
        {
            var host = new Host();
            // Whitespace-only input and an unreadable date each produce one message and stop
            // before any lookup or view.
            host.Lookup(Host.Name, OperatorEnum.Contains, "   ");
            host.Lookup(Host.Birthday, OperatorEnum.EqualTo, "someday");

            Assert.Equal(new[] { "#900: #1830", "ListLookup: #1874#1822#1900" }, host.Messages);
            Assert.False(host.LookupRun);
            Assert.Empty(host.ShownViews);
        }

        [Fact]
        public void AnotherViewTakesTheCommandOutOfTheMenuAndGivesNoToolbarButton()
        {
            var host = new Host();
            string command = host.Commands.Single().Command;
            var bar = new CommandBar("Bar of another view");
            var view = new ActView(bar);

            // Loading another view takes the command out of the menu and must not add it to that
            // view's own bar; unloading the view does not bring it back.
            host.App.LoadView(view);
            Assert.Empty(host.Commands);
            Assert.False(host.App.Explorer.CommandBarCollection[bar.Name].ControlCollection.Contains(command));

            host.App.UnloadView(view);
            Assert.Empty(host.Commands);
            Assert.Equal(8, host.Menu.SubItems.Count);
        }

        [Fact]
        public void LogOffTakesTheCommandOutOfItsMenu()
        {
            var host = new Host();
            host.App.LogOff();

            Assert.Empty(host.Commands);
            Assert.Equal(8, host.Menu.SubItems.Count);
        }
    }
}
