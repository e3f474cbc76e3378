/*
 * Describes a property by name, type and description and owns a list of its ports; getPortList
 * returns that single live list, created with the object and never null.
 */
using System;
using System.Collections.Generic;

namespace ModelAnalysis.Param
{
    public class PropertyParam
    {
        private string name;
        public string Name { get { return name; } set { name = value; } }

        private string type;
        public string Type { get { return type; } set { type = value; } }

        private string desc;
        public string Desc { get { return desc; } set { desc = value; } }

        private List<PortParam> portList = new List<PortParam>();
        public List<PortParam> getPortList() { return this.portList; }
    }
}
