/*
 * Static helpers that read EA model objects and turn them into labels, enum kinds and id strings.
 * getDiagramKindName calls getDiagramKind and maps the resulting DiagramKind to a Japanese display
 * label, while getElementKindName labels a BlockParam by its Kind. getId first asks getTagInfo for
 * an id tag and falls back to the element's stereotype list. checkStereoType and the context check
 * inside getDiagramKind share the same comma-split, ToLower comparison. GetSettingPath builds a
 * per-user settings folder and creates it when absent. No state is shared; each method works only
 * on its arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ModelAnalysis.Param;

namespace ModelAnalysis.Util
{
    public class SAUtil
    {
        /// <summary>
        /// Only ELEM_BLOCK, ELEM_CLASS, ELEM_ENUM and ELEM_INTERFACE get a bracketed label; any
        /// other Kind falls to default and returns the empty string, so callers must handle an
        /// empty label.
        /// </summary>
        public static string getElementKindName(BlockParam source) {
            string ret_text = "";

            switch (source.Kind)
            {
                case ElementKind.ELEM_BLOCK:
                    ret_text = "[Block]";
                    break;
                case ElementKind.ELEM_CLASS:
                    ret_text = "[Class]";
                    break;
                case ElementKind.ELEM_ENUM:
                    ret_text = "[Enum]";
                    break;
                case ElementKind.ELEM_INTERFACE:
                    ret_text = "[Interface]";
                    break;
                default:
                    break;
            }

            return ret_text;
        }

        /// <summary>
        /// Classification is left to getDiagramKind, so this label follows its rules; KIND_OTHERS
        /// and any kind without its own case reach default, so unlike getElementKindName this never
        /// returns an empty string.
        /// </summary>
        public static string getDiagramKindName(EA.Diagram source) {

            string ret_text = "";

            switch (SAUtil.getDiagramKind(source))
            {
                case DiagramKind.KIND_SYSML_CONTEXT:
                    ret_text = "コンテキスト図(SysML)";
                    break;
                case DiagramKind.KIND_SYSML_IBD:
                    ret_text = "内部ブロック図(SysML)";
                    break;
                case DiagramKind.KIND_SYSML_RQ:
                    ret_text = "要求図(SysML)";
                    break;
                case DiagramKind.KIND_SYSML_UC:
                    ret_text = "ユースケース図(SysML)";
                    break;
                case DiagramKind.KIND_SYSML_BDD:
                    ret_text = "ブロック定義図(SysML)";
                    break;
                case DiagramKind.KIND_SYSML_PKG:
                    ret_text = "パッケージ図(SysML)";
                    break;
                case DiagramKind.KIND_SYSML_ACT:
                    ret_text = "アクティビティ図(SysML)";
                    break;
                case DiagramKind.KIND_SYSML_SEQ:
                    ret_text = "シーケンス図(SysML)";
                    break;
                case DiagramKind.KIND_SYSML_STM:
                    ret_text = "ステートマシン図(SysML)";
                    break;
                case DiagramKind.KIND_SYSML_PD:
                    ret_text = "パラメトリック図(SysML)";
                    break;
                //UML
                case DiagramKind.KIND_UML_PKG:
                    ret_text = "パッケージ図(UML)";
                    break;
                case DiagramKind.KIND_UML_CLS:
                    ret_text = "クラス図(UML)";
                    break;
                case DiagramKind.KIND_UML_OBJ:
                    ret_text = "オブジェクト図(UML)";
                    break;
                case DiagramKind.KIND_UML_CS:
                    ret_text = "コンポジット構造図(UML)";
                    break;
                case DiagramKind.KIND_UML_CMP:
                    ret_text = "コンポーネント図(UML)";
                    break;
                case DiagramKind.KIND_UML_DEP:
                    ret_text = "配置図(UML)";
                    break;
                case DiagramKind.KIND_UML_UC:
                    ret_text = "ユースケース図(UML)";
                    break;
                case DiagramKind.KIND_UML_ACT:
                    ret_text = "アクティビティ図(UML)";
                    break;
                case DiagramKind.KIND_UML_STM:
                    ret_text = "ステートマシン図(UML)";
                    break;
                case DiagramKind.KIND_UML_COM:
                    ret_text = "コミュニケーション図(UML)";
                    break;
                case DiagramKind.KIND_UML_SEQ:
                    ret_text = "シーケンス図(UML)";
                    break;
                case DiagramKind.KIND_UML_TM:
                    ret_text = "タイミング図(UML)";
                    break;
                case DiagramKind.KIND_UML_IO:
                    ret_text = "相互作用概要図(UML)";
                    break;
                default:
                    ret_text = "その他";
                    break;
            }

            return ret_text;
        }

        /// <summary>
        /// MetaType is tested against the SysML constants first, and Type is read for UML only when
        /// none of them matched, so a diagram gets a single kind. Within each chain the first
        /// Contains that matches wins, so the order of tests decides the result when one constant
        /// is contained in another. If nothing matches, the initial KIND_OTHERS is returned.
        /// </summary>
        public static DiagramKind getDiagramKind(EA.Diagram source)
        {
            DiagramKind ret_dia = DiagramKind.KIND_OTHERS;

            //!< ---------- SysML ---------- >！
            string metaType = source.MetaType;

            // string.Contains is an ordinal, case-sensitive substring test, so MetaType only has
            // to include the constant, not equal it.
            if (metaType.Contains(IConst_SA.DIAGRAM_METATYPE_REQ) == true)
            {
                ret_dia = DiagramKind.KIND_SYSML_RQ;
            }
            else if (metaType.Contains(IConst_SA.DIAGRAM_METATYPE_UC) == true)
            {
                ret_dia = DiagramKind.KIND_SYSML_UC;
            }
            else if (metaType.Contains(IConst_SA.DIAGRAM_METATYPE_BDD) == true)
            {
                ret_dia = DiagramKind.KIND_SYSML_BDD;
            }
            else if (metaType.Contains(IConst_SA.DIAGRAM_METATYPE_PKG) == true)
            {
                ret_dia = DiagramKind.KIND_SYSML_PKG;
            }
            else if (metaType.Contains(IConst_SA.DIAGRAM_METATYPE_SEQ) == true)
            {
                ret_dia = DiagramKind.KIND_SYSML_SEQ;
            }
            else if (metaType.Contains(IConst_SA.DIAGRAM_METATYPE_ACT) == true)
            {
                ret_dia = DiagramKind.KIND_SYSML_ACT;
            }
            else if (metaType.Contains(IConst_SA.DIAGRAM_METATYPE_STM) == true)
            {
                ret_dia = DiagramKind.KIND_SYSML_STM;
            }
            else if (metaType.Contains(IConst_SA.DIAGRAM_METATYPE_PD) == true)
            {
                ret_dia = DiagramKind.KIND_SYSML_PD;
            }
            else if (metaType.Contains(IConst_SA.DIAGRAM_METATYPE_IBD) == true)
            {
                // A diagram whose MetaType matched the IBD constant is split by stereotype: each
                // comma-separated entry is compared with the context-diagram stereotype through
                // ToLower, and a match makes it a context diagram instead of a plain internal
                // block diagram. Entries are compared as split, without trimming, so a Stereotype
                // of "A,B" is checked as "A" then "B".
                string stereo = source.Stereotype;
                List<string> arrStereo = new List<string>(stereo.Split(','));
                bool flg = false;
                foreach (var text in arrStereo)
                {
                    if (text.ToLower().Equals(IConst_SA.STEREOTYPE_CONTEXT_DIAGRAM.ToLower()) == true)
                    {
                        flg = true;
                        break;
                    }
                }
                // flg records whether the loop stopped on a match; without one the diagram stays
                // KIND_SYSML_IBD.
                if (flg == true) ret_dia = DiagramKind.KIND_SYSML_CONTEXT;
                else ret_dia = DiagramKind.KIND_SYSML_IBD;
            }
            else
            {
                // UML classification uses Type rather than MetaType and is reached only when
                // MetaType contained none of the SysML constants.
                string type = source.Type;

                //!< ---------- UML ---------- >！
                if (type.Contains(IConst_SA.DIAGRAM_TYPE_PKG) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_PKG;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_CLS) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_CLS;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_OBJ) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_OBJ;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_CS) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_CS;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_CMP) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_CMP;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_DEP) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_DEP;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_UC) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_UC;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_ACT) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_ACT;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_STM) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_STM;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_COM) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_COM;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_SEQ) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_SEQ;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_TM) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_TM;
                }
                else if (type.Contains(IConst_SA.DIAGRAM_TYPE_IO) == true)
                {
                    ret_dia = DiagramKind.KIND_UML_IO;
                }
            }

            // A Type that contains none of the UML constants leaves ret_dia at KIND_OTHERS.
            return ret_dia;
        }


        /// <summary>
        /// Get Tagged value by tag name
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string getTagInfo(EA.Element source, string key)
        {

            // Tags are scanned in collection order, and the first whose Name equals key exactly
            // and with matching case wins, so later tags with the same name are ignored.
            EA.Collection taggedList = source.TaggedValuesEx;

            foreach (EA.TaggedValue tag in taggedList)
            {
                if (tag.Name.Equals(key)== true)
                {
                    return tag.Value;
                }
            }
            // A missing tag yields the empty string, not null, which getId picks up through its
            // Length check.
            return "";
        }


        /// <summary>
        /// Same lookup as getTagInfo, first exact-name match wins, but returns the tag's Notes
        /// instead of its Value; a missing key also gives the empty string.
        /// </summary>
        public static string getTagText(EA.Element source, string key)
        {

            EA.Collection taggedList = source.TaggedValuesEx;

            foreach (EA.TaggedValue tag in taggedList)
            {
                if (tag.Name.Equals(key) == true)
                {
                    return tag.Notes;
                }
            }
            return "";
        }

        /// <summary>
        /// Returns true when any comma-separated entry of the element's Stereotype equals stereo
        /// after ToLower on both sides. For example Stereotype "Block,Sensor" with stereo "sensor"
        /// matches on the second entry, but "Block, Sensor" splits into "Block" and " Sensor", and
        /// the leading space makes it fail.
        /// </summary>
        public static bool checkStereoType(string stereo, EA.Element source)
        {
            string _stereo = source.Stereotype;
            List<string> strArray = new List<string>(_stereo.Split(','));
            foreach (var text in strArray)
            {
                if (text.ToLower().Equals(stereo.ToLower()) == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// get block_id or req_id
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string getId(EA.Element source)
        {
            // The ID tag takes priority; the stereotype list is consulted only when the tag is
            // absent or its value is empty.
            string block_id = getTagInfo(source, IConst_SA.TAG_ID);
            if (block_id == null || block_id.Length == 0)
            {
                string _stereo = source.Stereotype;
                List<string> arrStereo = new List<string>(_stereo.Split(','));
                // The first entry that is not "block" or "requirement" in any case becomes the id:
                // Stereotype "block,B-12" splits into "block" and "B-12", skips the first and
                // returns "B-12". If every entry is skipped, block_id keeps the empty string from
                // getTagInfo.
                foreach (var text in arrStereo)
                {
                    if (text.ToLower().Equals("block") || text.ToLower().Equals("requirement")) continue;
                    else
                    {
                        block_id = text;
                        break;
                    }
                }
            }

            return block_id;
        }
        /// <summary>
        /// The path is ApplicationData combined with CompanyName and ProductName of the running
        /// WinForms application, both read from its assembly attributes, so it differs per user and
        /// per product.
        /// </summary>
        public static string GetSettingPath()
        {
            //ユーザーのアプリケーションデータ ディレクトリ配下のパスを取得
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                System.Windows.Forms.Application.CompanyName + "\\" +
                System.Windows.Forms.Application.ProductName);
            //フォルダが無ければ作成する
            if (!System.IO.Directory.Exists(path))
            {
                // The folder is created before it is returned, so callers can write files into it
                // directly; CreateDirectory also makes any missing parent folders.
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }
    }
}
