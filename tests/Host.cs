using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ModelAnalysis;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModelAnalysis.Tests
{
    /// <summary>Does EA's part for the tests: starts the add-in on a model and answers its dialogs.</summary>
    static class Host
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "ModelAnalysisTests" + Guid.NewGuid().ToString("N"));

        static Host()
        {
            Directory.CreateDirectory(Dir);
            // The settings folder (ApplicationData) lies under it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Dir);
        }

        public static string Temp(string extension)
        {
            return Path.Combine(Dir, Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>Starts the add-in as the example does, on a model file holding the given XML.</summary>
        public static EA.Repository Start(string modelXml, out Connector connector)
        {
            string file = Temp(".xml");
            File.WriteAllText(file, "<Model>" + modelXml + "</Model>");
            return StartFile(file, out connector);
        }

        /// <summary>The sample model that the start opens.</summary>
        public static string SampleModel
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs", "sample-model.xml"))) dir = Path.GetDirectoryName(dir);
                return Path.Combine(dir, "stubs", "sample-model.xml");
            }
        }

        public static EA.Repository StartFile(string file, out Connector connector)
        {
            EA.Repository repository = new EA.Repository();
            connector = new Connector();
            connector.EA_OnPostInitialized(repository);
            repository.OpenFile(file);
            connector.EA_FileOpen(repository);
            return repository;
        }

        public static T Tab<T>(EA.Repository repository)
        {
            return (T)repository.Windows.Single(w => w.Value is T).Value;
        }

        /// <summary>Opens the diagram and selects the objects of the given elements, as the user does in EA.</summary>
        public static void Open(EA.Repository repository, int diagramID, params int[] selected)
        {
            repository.OpenDiagram(diagramID);
            EA.Diagram diagram = repository.GetCurrentDiagram();
            diagram.SelectedObjects = new EA.Collection(diagram.DiagramObjects.Cast<EA.DiagramObject>().Where(o => selected.Contains(o.ElementID)));
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Clicks the named button as the user does.</summary>
        public static List<string> Click(object owner, string button, string saveAs = null, Action<Form> answer = null)
        {
            return Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Field<Button>(owner, button), new object[] { EventArgs.Empty }), saveAs, answer);
        }

        /// <summary>
        /// Runs the action, answering the modal windows it opens: a message box is closed and its text
        /// returned, a file dialog is given saveAs (or cancelled), any other form goes to answer.
        /// </summary>
        public static List<string> Run(Action action, string saveAs = null, Action<Form> answer = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            EventHandler idle = (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(seen.Add).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(Field<string>(form, "msgbox_text"));
                        form.Close();
                    }
                    else if (form.GetType().Name == "DialogForm")
                    {
                        CommonDialog dialog = Field<CommonDialog>(form, "owner");
                        if (saveAs == null) { form.Close(); continue; }
                        Field<ComboBox>(dialog, "fileNameComboBox").Text = saveAs;
                        Field<Button>(dialog, "openSaveButton").PerformClick();
                    }
                    else answer(form);
                }
            };
            Application.Idle += idle;
            try { action(); }
            finally { Application.Idle -= idle; }
            return messages;
        }

        /// <summary>The grid's cells as text, row by row.</summary>
        public static string[][] Cells(object owner, string grid)
        {
            DataGridView view = Field<DataGridView>(owner, grid);
            return view.Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value == null ? "" : c.Value.ToString()).ToArray()).ToArray();
        }

        public static string ReadCsv(string file)
        {
            return File.ReadAllText(file, Encoding.GetEncoding("Shift_JIS"));
        }
    }
}
