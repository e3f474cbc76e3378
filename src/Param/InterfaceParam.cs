/*
 * Holds an interface's name, direction and description as strings, stored and returned as given
 * without checks.
 */
namespace ModelAnalysis.Param
{
    public class InterfaceParam
    {
        private string name;
        public string Name { get { return name; } set { name = value; } }

        private string direction;
        public string Direction { get { return direction; } set { direction = value; } }

        private string desc;
        public string Desc { get { return desc; } set { desc = value; } }
    }
}
