// The start: does EA's part and no more. Loads a model file through the EA stand-in, starts the
// add-in through Connector as EA does, and shows its menu and its tabs.
using System;
using System.Linq;
using System.Windows.Forms;

namespace ModelAnalysisExample
{
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            EA.Repository repository = new EA.Repository();
            ModelAnalysis.Connector connector = new ModelAnalysis.Connector();
            // The connector starts against an empty repository. A model named on the command line
            // is opened and announced through EA_FileOpen only after that, and with no argument no
            // model is loaded at all.
            connector.EA_OnPostInitialized(repository);
            if (args.Length > 0)
            {
                repository.OpenFile(args[0]);
                connector.EA_FileOpen(repository);
            }
            Application.Run(CreateHost(repository, connector));
        }

        /// <summary>The host window: the add-in's menu, the model's diagrams and objects, and the add-in's tabs.</summary>
        public static Form CreateHost(EA.Repository repository, ModelAnalysis.Connector connector)
        {
            Form form = new Form { Text = "ModelAnalysis", Width = 1300, Height = 700 };
            MenuStrip menu = new MenuStrip();
            // With an empty parent, EA_GetMenuItems yields the root name as one string. With that
            // name as parent, it yields the item names as an array, hence the two casts.
            string root = (string)connector.EA_GetMenuItems(repository, "MainMenu", "");
            // Dashes are trimmed from the label only; each click passes the untrimmed root back.
            ToolStripMenuItem rootItem = new ToolStripMenuItem(root.TrimStart('-'));
            foreach (string item in (string[])connector.EA_GetMenuItems(repository, "MainMenu", root))
            {
                string name = item;
                rootItem.DropDownItems.Add(name, null, (s, e) => connector.EA_MenuClick(repository, "MainMenu", root, name));
            }
            menu.Items.Add(rootItem);

            ListBox diagrams = new ListBox { Dock = DockStyle.Left, Width = 250, DisplayMember = "Name" };
            ListBox objects = new ListBox { Dock = DockStyle.Left, Width = 250, SelectionMode = SelectionMode.MultiExtended };
            foreach (EA.Package package in repository.Models) AddDiagrams(diagrams, package);
            diagrams.SelectedIndexChanged += (s, e) =>
            {
                // Opening the diagram makes it the repository's current diagram, which the object
                // list's handler reads back through GetCurrentDiagram.
                EA.Diagram diagram = (EA.Diagram)diagrams.SelectedItem;
                repository.OpenDiagram(diagram.DiagramID);
                objects.Items.Clear();
                foreach (EA.DiagramObject obj in diagram.DiagramObjects)
                    objects.Items.Add(new ObjectItem { Object = obj, Name = repository.GetElementByID(obj.ElementID).Name });
            };
            objects.SelectedIndexChanged += (s, e) =>
            {
                EA.Diagram diagram = repository.GetCurrentDiagram();
                // Each change replaces the whole selection, so clearing the list gives an empty
                // collection, not null.
                diagram.SelectedObjects = new EA.Collection(objects.SelectedItems.Cast<ObjectItem>().Select(o => (object)o.Object));
            };

            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            // Only windows added through AddWindow before this point become tabs, and each one
            // must be a WinForms Control.
            foreach (var window in repository.Windows)
            {
                TabPage page = new TabPage(window.Key);
                Control control = (Control)window.Value;
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);
                tabs.TabPages.Add(page);
            }
            // WinForms docks controls in the reverse of the order they are added. So the menu
            // takes the top, the diagram list the far left, the object list sits next to it, and
            // the tabs fill the rest.
            form.Controls.Add(tabs);
            form.Controls.Add(objects);
            form.Controls.Add(diagrams);
            form.Controls.Add(menu);
            form.MainMenuStrip = menu;
            // Runs EA_FileClose and then EA_Disconnect, even when no file was opened.
            form.FormClosed += (s, e) =>
            {
                connector.EA_FileClose(repository);
                connector.EA_Disconnect();
            };
            return form;
        }

        /// <summary>
        /// Walks depth first: the package's own diagrams, then those under its elements, then those
        /// of its subpackages.
        /// </summary>
        private static void AddDiagrams(ListBox list, EA.Package package)
        {
            foreach (EA.Diagram diagram in package.Diagrams) list.Items.Add(diagram);
            foreach (EA.Element element in package.Elements) AddElementDiagrams(list, element);
            foreach (EA.Package child in package.Packages) AddDiagrams(list, child);
        }

        private static void AddElementDiagrams(ListBox list, EA.Element element)
        {
            foreach (EA.Diagram diagram in element.Diagrams) list.Items.Add(diagram);
            foreach (EA.Element child in element.Elements) AddElementDiagrams(list, child);
        }

        /// <summary>
        /// The list shows ToString, so objects appear by element name while the diagram object
        /// itself is kept for the selection.
        /// </summary>
        private class ObjectItem
        {
            public EA.DiagramObject Object;
            public string Name;
            public override string ToString() { return Name; }
        }
    }
}
