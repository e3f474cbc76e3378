/*
 * Builds pieces for document generation from an EA model. It copies the embedded .docx template
 * for a diagram kind into the settings folder and returns its path, matches stereotypes ignoring
 * case, picks display names that prefer alias over name, and looks up tagged values by name. All
 * methods are static and share no state.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ModelAnalysis.Properties;
using EA;

namespace ModelAnalysis.Util
{
    public class DocCrUtil
    {
        public static String writeTemplate(DiagramKind kind)
        {
            Byte[] tmplt_data = null;
            String tmpl_file = null;
            String fPath = SAUtil.GetSettingPath();
            // A kind outside these four cases leaves both values null, so the FileStream
            // construction below throws instead of writing a file.
            switch (kind)
            {
                case DiagramKind.KIND_SYSML_CONTEXT:
                    tmplt_data = Resources.ContextTemplate;
                    tmpl_file = Path.Combine(fPath, "ContextTmplt.docx");
                    break;
                case DiagramKind.KIND_SYSML_BDD:
                    tmplt_data = Resources.BlockTemplate;
                    tmpl_file = Path.Combine(fPath, "BlockTmplt.docx");
                    break;
                case DiagramKind.KIND_SYSML_IBD:
                    tmplt_data = Resources.IBDTemplate;
                    tmpl_file = Path.Combine(fPath, "IBDTmplt.docx");
                    break;
                case DiagramKind.KIND_OTHERS:
                    tmplt_data =Resources.OtherTemplate;
                    tmpl_file=Path.Combine(fPath,"OtherTemplate.docx");
                    break;
            }
            // FileMode.Create overwrites any existing file of that name, so each call replaces the
            // template copy on disk.
            FileStream data = new FileStream(tmpl_file, FileMode.Create, FileAccess.Write);
            data.Write(tmplt_data, 0, tmplt_data.Length);
            data.Close();
            return tmpl_file;
        }

        /// <summary>
        /// Both sides are lowercased before comparing, so "Block" matches "block"; an empty target
        /// list returns false.
        /// </summary>
        public static bool checkStereoType(string stereo, List<string> targets)
        {
            foreach (string ele in targets)
                if (ele.ToLower().Equals(stereo.ToLower()))
                    return true;
            return false;
        }

        /// <summary>
        /// A non-empty alias wins over the name. For example, alias "" and name "Pump" gives
        /// "Pump". The three methods below apply the same rule to attributes, operations and
        /// parameters.
        /// </summary>
        public static String getElementName(EA.Element source)
        {
            String name = source.Alias;
            if (name == null || name.Length == 0)
                name = source.Name;
            return name;
        }

        public static String getAttributeName(EA.Attribute source)
        {
            String name = source.Alias;
            if (name == null || name.Length == 0)
                name = source.Name;
            return name;
        }

        public static String getOperationName(EA.Method source)
        {
            String name = source.Alias;
            if (name == null || name.Length == 0)
                name = source.Name;
            return name;
        }

        public static String getParameterName(EA.Parameter source)
        {
            String name = source.Alias;
            if (name == null || name.Length == 0)
                name = source.Name;
            return name;
        }

        /// <summary>
        /// Returns the first tagged value whose name equals the key exactly, case-sensitive unlike
        /// checkStereoType. A missing tag gives "", the same as a tag with an empty value.
        /// </summary>
        public static String getTagInfo(EA.Element source, String key)
        {
            EA.Collection coll = source.TaggedValuesEx;

            foreach (EA.TaggedValue tag in coll)
            {
                if (tag.Name.Equals(key))
                    return tag.Value;
            }
            return "";
        }
    }
}
