/*
 * Describes a port by name, type, direction and description, with its interfaces in a list.
 * getInterfaceList returns the one list made at construction, never null, so entries added through
 * it stay on the port.
 */
using System;
using System.Collections.Generic;

namespace ModelAnalysis.Param
{
    public class PortParam
    {
        private string name;
        public string Name { get { return name; } set { name = value; } }

        private string type;
        public string Type { get { return type; } set { type = value; } }

        private string direction;
        public string Direction { get { return direction; } set { direction = value; } }

        private string desc;
        public string Desc { get { return desc; } set { desc = value; } }

        private List<InterfaceParam> ifList = new List<InterfaceParam>();
        public List<InterfaceParam> getInterfaceList() { return this.ifList; }
    }
}
