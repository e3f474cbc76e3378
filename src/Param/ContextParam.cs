/*
 * Holds a context's name and description, both stored exactly as set.
 */
namespace ModelAnalysis.Param
{
    public class ContextParam
    {
        private string name;
        public string Name { get { return name; } set { name = value; } }

        private string desc;
        public string Desc { get { return desc; } set { desc = value; } }
    }
}
