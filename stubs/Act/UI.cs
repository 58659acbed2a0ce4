// Stand-in for the CRM host's application, menus, command bars and views (Act.UI, Act.Shared),
// not the host itself: only what the ListLookup plug-in calls, and the starter's way to log on
// and off, load and unload a view and click a command.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Act.Framework;
using Act.Framework.Contacts;
using Act.Shared.Collections;
using Act.UI.Core;

namespace Act.UI
{
    public interface IPlugin
    {
        void OnLoad(ActApplication actApp);
        void OnUnLoad();
    }

    public class ActApplication
    {
        public ActApplication(ActFramework framework)
        {
            ActFramework = framework;
            UIContactManager = new UIContactManager(UILookupManager);
        }

        public ActFramework ActFramework { get; }
        public ActExplorer Explorer { get; } = new ActExplorer();
        public UILookupManager UILookupManager { get; } = new UILookupManager();
        public UIContactManager UIContactManager { get; }

        public event EventHandler AfterLogon;
        public event EventHandler BeforeLogoff;
        public event EventHandler<ViewEventArgs> ViewLoaded;
        public event EventHandler<ViewEventArgs> ViewUnloaded;

        public void LogOn() => AfterLogon?.Invoke(this, EventArgs.Empty);
        public void LogOff() => BeforeLogoff?.Invoke(this, EventArgs.Empty);
        public void LoadView(ActView view) => ViewLoaded?.Invoke(this, new ViewEventArgs(view));
        public void UnloadView(ActView view) => ViewUnloaded?.Invoke(this, new ViewEventArgs(view));
    }

    public class ActExplorer
    {
        public CommandBarCollection CommandBarCollection { get; } = new CommandBarCollection();
    }

    public class UILookupManager
    {
        /// <summary>The contacts the host shows.</summary>
        public ContactList Shown { get; private set; }

        public void LookupContacts(ContactList list) => Shown = list;
    }

    public class UIContactManager
    {
        private readonly UILookupManager lookup;

        internal UIContactManager(UILookupManager lookup)
        {
            this.lookup = lookup;
        }

        /// <summary>One line for each view shown: the view and the contacts in it.</summary>
        public List<string> ShownViews { get; } = new List<string>();

        public void ShowDetailView() => Show("Detail view");
        public void ShowListView() => Show("List view");

        private void Show(string view)
        {
            string line = view + ": " + string.Join(", ", lookup.Shown.Select(c => c.FullName));
            ShownViews.Add(line);
            Console.WriteLine(line);
        }
    }
}

namespace Act.UI.Core
{
    public class ViewEventArgs : EventArgs
    {
        public ViewEventArgs(ActView view)
        {
            View = view;
        }

        public ActView View { get; }
    }

    /// <summary>A view of the host, with its toolbars.</summary>
    public class ActView
    {
        private readonly CommandBar[] bars;

        public ActView(params CommandBar[] bars)
        {
            this.bars = bars;
        }

        public object[] GetCommandBarCollection() => bars;
    }

    public class CommandBar
    {
        public CommandBar(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public bool IsVisible { get; set; }
        public ControlCollection ControlCollection { get; } = new ControlCollection();
    }

    /// <summary>A menu or a command in it.</summary>
    public class CommandBarControl
    {
        private readonly List<CommandBarControl> subItems = new List<CommandBarControl>();

        public CommandBarControl(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public string Command { get; protected set; }
        public IList SubItems => subItems;

        /// <summary>Inserts the item at the position, or at the end when the menu is shorter.</summary>
        public void AddSubItem(CommandBarControl item, int position) => subItems.Insert(Math.Min(position, subItems.Count), item);
        public void RemoveSubItem(CommandBarControl item) => subItems.Remove(item);
        public bool ContainsSubItem(string command) => subItems.Any(item => item.Command == command);
    }

    public class CommandBarButton : CommandBarControl
    {
        public CommandBarButton(string text, string toolTip, Image image, string command, string tag)
            : base(text)
        {
            Command = command;
        }

        public Icon Icon { get; set; }

        public event EventHandler Click;

        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}

namespace Act.Shared.Collections
{
    /// <summary>The host's command bars by name; a bar is made the first time its name is asked for.</summary>
    public class CommandBarCollection
    {
        private readonly Dictionary<string, CommandBar> bars = new Dictionary<string, CommandBar>();

        public CommandBar this[string name]
        {
            get
            {
                if (!bars.TryGetValue(name, out CommandBar bar)) bars[name] = bar = new CommandBar(name);
                return bar;
            }
        }
    }

    /// <summary>A bar's menus and commands; a menu is made the first time its name is asked for.</summary>
    public class ControlCollection
    {
        private readonly List<CommandBarControl> controls = new List<CommandBarControl>();

        public CommandBarControl this[string name]
        {
            get
            {
                CommandBarControl menu = controls.FirstOrDefault(c => c.Name == name);
                if (menu == null) controls.Add(menu = new CommandBarControl(name));
                return menu;
            }
        }

        public bool Contains(string command) => controls.Any(c => c.Command == command);
        public void Add(CommandBarControl control) => controls.Add(control);
        public void Remove(CommandBarControl control) => controls.Remove(control);
    }
}
