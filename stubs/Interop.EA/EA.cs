// Stand-in for EA's automation API (namespace EA). EA does not run here: this keeps an in-memory
// model read from a small XML file, the current diagram and its selection, the add-in windows, and
// writes a blank placeholder picture where EA would draw a diagram. Only the members the add-in
// calls, plus what a host needs to drive it, are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace EA
{
    public interface IDualCollection : IEnumerable
    {
        int Count { get; }
        object GetAt(short index);
    }

    public class Collection : IDualCollection
    {
        private readonly List<object> m_items;
        public Collection() : this(new object[0]) { }
        public Collection(IEnumerable<object> items) { m_items = items.ToList(); }
        public int Count { get { return m_items.Count; } }
        public object GetAt(short index) { return m_items[index]; }
        public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }
        internal void Add(object item) { m_items.Add(item); }
    }

    /// <summary>Model object read from the model file; child elements go into the collection named by their kind.</summary>
    public class ModelItem
    {
        internal Repository Owner;
        internal Dictionary<string, string> MiscData = new Dictionary<string, string>();
        private readonly Dictionary<string, Collection> m_children = new Dictionary<string, Collection>();
        internal Collection Of(string kind)
        {
            Collection c;
            if (!m_children.TryGetValue(kind, out c)) m_children[kind] = c = new Collection();
            return c;
        }
    }

    public class Package : ModelItem
    {
        public Collection Packages { get { return Of("Package"); } }
        public Collection Elements { get { return Of("Element"); } }
        public Collection Diagrams { get { return Of("Diagram"); } }
    }

    public class Element : ModelItem
    {
        public int ElementID { get; set; }
        public string ElementGUID { get; set; }
        public string Name { get; set; }
        public string Alias { get; set; }
        public string Type { get; set; }
        public string MetaType { get; set; }
        public string Stereotype { get; set; }
        public string Notes { get; set; }
        public int ParentID { get; set; }
        public int ClassifierID { get; set; }
        public string get_MiscData(int index)
        {
            string value;
            return MiscData.TryGetValue("MiscData" + index, out value) ? value : "";
        }
        /// <summary>Every connector with this element at either end.</summary>
        public Collection Connectors
        {
            get { return new Collection(Owner.m_connectors.Where(c => c.ClientID == ElementID || c.SupplierID == ElementID)); }
        }
        public Collection Elements { get { return Of("Element"); } }
        public Collection Diagrams { get { return Of("Diagram"); } }
        public Collection TaggedValuesEx { get { return Of("TaggedValue"); } }
        public Collection CustomProperties { get { return Of("CustomProperty"); } }
        public Collection Attributes { get { return Of("Attribute"); } }
        public Collection Methods { get { return Of("Method"); } }
    }

    public class Connector : ModelItem
    {
        public string ConnectorGUID { get; set; }
        public int ClientID { get; set; }
        public int SupplierID { get; set; }
        public string Type { get; set; }
        public string MetaType { get; set; }
        public string Stereotype { get; set; }
        public string StereotypeEx { get; set; }
    }

    public class Diagram : ModelItem
    {
        public int DiagramID { get; set; }
        public string DiagramGUID { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string MetaType { get; set; }
        public string Stereotype { get; set; }
        public int Scale { get; set; }
        public Collection DiagramObjects { get { return Of("DiagramObject"); } }
        /// <summary>The objects selected on the diagram; the host sets them.</summary>
        public Collection SelectedObjects { get; set; } = new Collection();
    }

    public class DiagramObject : ModelItem
    {
        public int ElementID { get; set; }
    }

    public class TaggedValue : ModelItem
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Notes { get; set; }
    }

    public class CustomProperty : ModelItem
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class Attribute : ModelItem
    {
        public string Name { get; set; }
        public string Alias { get; set; }
        public string Type { get; set; }
        public string LowerBound { get; set; }
        public string UpperBound { get; set; }
        public bool IsOrdered { get; set; }
        public string Notes { get; set; }
    }

    public class Method : ModelItem
    {
        public string Name { get; set; }
        public string Alias { get; set; }
        public string ReturnType { get; set; }
        public string Notes { get; set; }
        public Collection Parameters { get { return Of("Parameter"); } }
    }

    public class Parameter : ModelItem
    {
        public string Name { get; set; }
        public string Alias { get; set; }
        public string Kind { get; set; }
        public string Type { get; set; }
        public string Notes { get; set; }
    }

    public class Project
    {
        /// <summary>The stand-in draws no diagrams: it writes a blank placeholder picture.</summary>
        public bool PutDiagramImageToFile(string diagramGUID, string fileName, int fileType)
        {
            // Both diagramGUID and fileType are ignored. A white 400 by 300 PNG is written even
            // for an unknown GUID, and true is returned, whereas EA renders the diagram in the
            // format that fileType selects.
            using (Bitmap bmp = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                using (FileStream fs = new FileStream(fileName, FileMode.Create)) bmp.Save(fs, ImageFormat.Png);
            }
            return true;
        }
    }

    public class Repository
    {
        internal List<Connector> m_connectors = new List<Connector>();
        private List<Element> m_elements = new List<Element>();
        private List<Diagram> m_diagrams = new List<Diagram>();
        private Diagram m_current;

        public Collection Models { get; private set; } = new Collection();
        /// <summary>The windows added by AddWindow, with their titles, for the host to show.</summary>
        public List<KeyValuePair<string, object>> Windows { get; } = new List<KeyValuePair<string, object>>();

        /// <summary>Reads the model file: element names are the classes, attributes their properties.</summary>
        public bool OpenFile(string fileName)
        {
            Models = new Collection();
            m_connectors.Clear(); m_elements.Clear(); m_diagrams.Clear();
            m_current = null;
            foreach (XElement x in XDocument.Load(fileName).Root.Elements())
            {
                ModelItem item = Read(x, null);
                if (item is Package) Models.Add(item);
            }
            return true;
        }

        private ModelItem Read(XElement x, ModelItem parent)
        {
            Type type = typeof(Repository).Assembly.GetType("EA." + x.Name.LocalName, true);
            ModelItem item = (ModelItem)Activator.CreateInstance(type);
            item.Owner = this;
            foreach (var p in type.GetProperties().Where(p => p.CanWrite && p.PropertyType != typeof(Collection)))
            {
                string value = (string)x.Attribute(p.Name) ?? "";
                p.SetValue(item, p.PropertyType == typeof(string) ? (object)value
                    : p.PropertyType == typeof(bool) ? (object)(value == "true" || value == "1")
                    : (value.Length == 0 ? 0 : int.Parse(value)));
            }
            foreach (XAttribute a in x.Attributes().Where(a => a.Name.LocalName.StartsWith("MiscData")))
                item.MiscData[a.Name.LocalName] = a.Value;
            if (item is Element && parent is Element) ((Element)item).ParentID = ((Element)parent).ElementID;
            if (item is Element) m_elements.Add((Element)item);
            if (item is Diagram) m_diagrams.Add((Diagram)item);
            if (item is Connector) m_connectors.Add((Connector)item);
            else if (parent != null) parent.Of(x.Name.LocalName).Add(item);
            foreach (XElement child in x.Elements()) Read(child, item);
            return item;
        }

        public Element GetElementByID(int elementID)
        {
            // An unknown ID gives null here, whereas EA raises an error.
            return m_elements.FirstOrDefault(e => e.ElementID == elementID);
        }

        public Element GetElementByGuid(string guid)
        {
            return m_elements.FirstOrDefault(e => e.ElementGUID == guid);
        }

        public void OpenDiagram(int diagramID)
        {
            m_current = m_diagrams.FirstOrDefault(d => d.DiagramID == diagramID);
        }

        public Diagram GetCurrentDiagram()
        {
            return m_current;
        }

        /// <summary>Creates the control whose full class name is controlID, as EA does with the ProgID.</summary>
        public object AddWindow(string title, string controlID)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(controlID)).First(t => t != null);
            object control = Activator.CreateInstance(type);
            Windows.Add(new KeyValuePair<string, object>(title, control));
            return control;
        }

        public Project GetProjectInterface()
        {
            return new Project();
        }
    }
}
