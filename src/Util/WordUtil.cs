/*
 * Builds a Word report from a list of diagram descriptions by driving Word through COM interop.
 * createNewWord writes four template files first. For each diagram it opens a hidden Word instance
 * and the template that matches the diagram's kind and content, fills the title and figure
 * placeholders, and hands the document to the filler for blocks, contexts or internal parts before
 * saving it. A single diagram is saved straight to the target file; several are saved to numbered
 * files beside it, which combineWord merges into the target before they are deleted. The section
 * fillers address template tables by fixed row and cell numbers, growing them with Rows.Add and
 * shrinking them with Cell.Delete, so their numbering depends on the template layout and on the
 * order of those edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Word = Microsoft.Office.Interop.Word;
using System.Reflection;
using ModelAnalysis.Param;
using System.IO;

namespace ModelAnalysis.Util
{
    /// <summary>
    /// Holds only static methods and no fields; each method works on the Word.Application and
    /// Document passed to it or on one it creates itself.
    /// </summary>
    public class WordUtil
    {
        /// <summary>
        /// Returns true on every path that completes; failures surface as exceptions rather than
        /// false. An empty list returns before any template is written or Word is started, and
        /// leaves the target file untouched.
        /// </summary>
        public static bool createNewWord(string targetFile, 
                                         List<DiagramParam> diagramList)
        {
            if (0 >= diagramList.Count)
            {
                return true;
            }
            // Each result of writeTemplate is used as a file path: it is opened for every matching
            // diagram and deleted after the loop, so all four files exist for the whole loop
            // whatever kinds the list holds.
            String sysml_context = DocCrUtil.writeTemplate(DiagramKind.KIND_SYSML_CONTEXT);
            String sysml_BDD = DocCrUtil.writeTemplate(DiagramKind.KIND_SYSML_BDD);
            String sysml_IBD = DocCrUtil.writeTemplate(DiagramKind.KIND_SYSML_IBD);
            String others = DocCrUtil.writeTemplate(DiagramKind.KIND_OTHERS);

            List<string> tempFiles = new List<string>();

            for (int index = 0; index < diagramList.Count; index++)
            {
                DiagramParam diagramParam = diagramList[index];
                // Each diagram gets its own hidden Word instance, which is closed and quit at the
                // end of the iteration, so no document state carries from one diagram to the next.
                Word.Application word = new Word.Application();
                word.Visible = false;

                // 図表情報にBlock情報がある場合はBDD(ﾌﾞﾛｯｸ名とか入れる)
                Word.Document document = null;
                // The template choice must match the section filler chosen further down: both test
                // the same kind and the same non-empty list, and each filler addresses the tables
                // of its own template. A class diagram uses the BDD template and filler, and a
                // diagram whose list for its kind is empty falls to the others template and gets
                // no section fill.
                if (((DiagramKind.KIND_SYSML_BDD == diagramParam.Kind) ||
                     (DiagramKind.KIND_UML_CLS == diagramParam.Kind)) &&
                    (0 < diagramParam.getBlockList().Count))
                {
                    object templatePathObj = sysml_BDD; 
                    document = word.Documents.Open(ref templatePathObj);
                }
                // 図表情報にContext情報がある場合はContext
                else if ((DiagramKind.KIND_SYSML_CONTEXT == diagramParam.Kind) &&
                         (0 < diagramParam.getContextList().Count))
                {
                    object templatePathObj = sysml_context;
                    document = word.Documents.Open(ref templatePathObj);
                }
                else if ((DiagramKind.KIND_SYSML_IBD == diagramParam.Kind) && 
                         (0 < diagramParam.getPropertyList().Count))
                {
                    object templatePathObj = sysml_IBD;
                    document = word.Documents.Open(ref templatePathObj);
                }
                // それ以外はその他
                else
                {
                    object templatePathObj = others;
                    document = word.Documents.Open(ref templatePathObj);
                }

                // Every occurrence of the title placeholder becomes the diagram name followed by
                // the kind name in square brackets, e.g. a diagram named Engine gives Engine[ then
                // the kind name then ].
                searchWordReplaceAll(word, "<DiagramTitle>", 
                                     diagramParam.Name + "[" + SAUtil.getDiagramKindName(diagramParam.Diagram) + "]");
                try
                {
                    // searchWord leaves the selection on the figure placeholder, and AddPicture
                    // inserts the image file named by TargetFig through that selection, so the
                    // search must run first.
                    searchWord(word, "<DiagramFig>");
                    document.Application.Selection.InlineShapes.AddPicture(diagramParam.TargetFig,
                                                                           Missing.Value,
                                                                           Missing.Value,
                                                                           Missing.Value);
                }
                catch (System.Exception ex)
                {
                   throw ex;
                }

                // 図表情報にBlock情報がある場合はBDD(ﾌﾞﾛｯｸ名とか入れる)
                if ((DiagramKind.KIND_SYSML_BDD == diagramParam.Kind || DiagramKind.KIND_UML_CLS == diagramParam.Kind) && 
                    0 < diagramParam.getBlockList().Count)
                {
                    createBlockSection(diagramParam, word, document);
                }
                // 図表情報にContext情報がある場合はContext
                else if ((DiagramKind.KIND_SYSML_CONTEXT == diagramParam.Kind) &&
                         0 < diagramParam.getContextList().Count)
                {
                    // Contextはここでつくる
                    createContextSection(diagramParam, word, document);
                }
                else if ((DiagramKind.KIND_SYSML_IBD == diagramParam.Kind) &&
                         0 < diagramParam.getPropertyList().Count)
                {
                    createIBDSection(diagramParam, word, document);
                }

                // With one diagram there is nothing to merge, so the document goes straight to
                // targetFile and tempFiles stays empty.
                if (diagramList.Count == 1)
                {
                    document.SaveAs2(targetFile);
                }
                else
                {
                    // The temporary name puts the loop index before the extension, in the target's
                    // directory; e.g. report.docx at index 2 becomes report2.docx. tempFiles keeps
                    // diagram order for the merge.
                    var tempFileName = Path.GetFileNameWithoutExtension(targetFile)+ index + Path.GetExtension(targetFile);
                    var dirName = Path.GetDirectoryName(targetFile);
                    var tempPath = Path.Combine(dirName, tempFileName); 
                    document.SaveAs2(tempPath);
                    tempFiles.Add(tempPath);
                }

                //Documentを閉じる
                document.Close();
                document = null;

                //Wordを終了する
                word.Quit();
                word = null;

            }
            // The templates are deleted only after every diagram has been saved, since each
            // iteration reopens them.
            File.Delete(sysml_BDD);
            File.Delete(sysml_context);
            File.Delete(sysml_IBD);
            File.Delete(others);
            
            // tempFiles is non-empty only when two or more diagrams were processed; the temporary
            // files are deleted only after combineWord has written the target.
            if(0 < tempFiles.Count)
            {
                combineWord(tempFiles, targetFile);
                foreach (string tempFile in tempFiles)
                {
                    File.Delete(tempFile);
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the IBD template with one heading and one table per part, so that table i + 1
        /// describes partList[i]. It is called only when the property list is non-empty, because it
        /// reads partList[0] directly.
        /// </summary>
        static private void createIBDSection(DiagramParam diagramParam, Word.Application word, Word.Document document)
        {
            List<PropertyParam> partList = diagramParam.getPropertyList();
            Word.Find wordFind = word.Selection.Find;
            wordFind.ClearFormatting();
            // Every <title> placeholder takes the first part's name and type in Name::Type form;
            // headings for the other parts are typed in below rather than taken from the template.
            wordFind.Text = "<title>";
            wordFind.Replacement.ClearFormatting();
            wordFind.Replacement.Text = partList[0].Name + "::" + partList[0].Type;
            object replace = Word.WdReplace.wdReplaceAll;
            object missingObj = System.Type.Missing;
            // With every argument left missing except Replace, Execute uses the Text and
            // Replacement.Text set just above and replaces all matches in one call.
            wordFind.Execute(ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref replace,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj);

            if (1 < partList.Count)
            {
                for (int i = 1; i < partList.Count; i++)
                {
                    // Content.End - 1 sits just before the document's final paragraph mark, so the
                    // heading is appended at the very end, after the previous table.
                    object partStart1 = document.Content.End - 1;
                    object partEnd1 = document.Content.End - 1;
                    document.Range(ref partStart1, ref partEnd1).Text = "\r\n" + partList[i].Name + "::" + partList[i].Type;

                    // Table 1 is copied before any table is filled, so each paste is an unfilled
                    // template table; filling first would carry the first part's values into every
                    // copy.
                    document.Tables[1].Range.Copy();

                    object partStart2 = document.Content.End - 1;
                    object partEnd2 = document.Content.End - 1;
                    document.Range(ref partStart2, ref partEnd2).Paste();
                }
            }
            // Tables and parts line up by index because each pasted table follows its heading in
            // list order.
            for (int i = 0; i < partList.Count; i++)
            {
                PropertyParam partParam = partList[i];
                document.Tables[i + 1].Cell(1, 1).Range.Text = "Description: " + partParam.Desc;
                int portCount = partParam.getPortList().Count;

                // Four deletes at cell (3,1) take out the template's four-column port row, and row
                // 2 is then labelled as having no ports.
                if (0 == portCount)
                {
                    document.Tables[i + 1].Cell(3, 1).Delete(ref missingObj);
                    document.Tables[i + 1].Cell(3, 1).Delete(ref missingObj);
                    document.Tables[i + 1].Cell(3, 1).Delete(ref missingObj);
                    document.Tables[i + 1].Cell(3, 1).Delete(ref missingObj);
                    document.Tables[i + 1].Cell(2, 1).Range.Text = "Ports なし";

                    continue;
                }

                // plusLine counts one row per port plus one per interface on that port; e.g. ports
                // with 2 and 0 interfaces need 1 + 2 + 1 = 4 rows.
                int plusLine = 0;
                for (int j = 0; j < portCount; j++)
                {
                    plusLine += 1; // ポート自身のライン
                    plusLine += partParam.getPortList()[j].getInterfaceList().Count; // IFごとのライン
                }
                // The template holds one port row at row 3, so plusLine - 1 rows are inserted
                // before it; for plusLine 4, three rows are added and rows 3 to 6 are used.
                for (int j = 0; j < plusLine - 1; j++)
                {
                    object obj = document.Tables[i + 1].Rows[3];
                    document.Tables[i + 1].Rows.Add(ref obj);
                }

                // lineCount is the offset from row 3 of the next row to write, advancing once per
                // port row and once per interface row.
                int lineCount = 0;
                for (int j = 0; j < portCount; j++)
                {
                    PortParam portParam = partParam.getPortList()[j];
                    // Merging the first two cells shifts the later cells left, so on a port row
                    // cells 2 and 3 hold what were the third and fourth columns; interface rows
                    // keep four cells and leave the first one empty.
                    document.Tables[i + 1].Cell(lineCount + 3, 1).Merge(document.Tables[i + 1].Cell(lineCount + 3, 2));
                    document.Tables[i + 1].Cell(lineCount + 3, 1).Range.Text = portParam.Name + "::" + portParam.Type;
                    document.Tables[i + 1].Cell(lineCount + 3, 2).Range.Text = portParam.Direction;
                    document.Tables[i + 1].Cell(lineCount + 3, 3).Range.Text = portParam.Desc;
                    lineCount += 1;
                    for (int k = 0; k < portParam.getInterfaceList().Count; k++)
                    {
                        InterfaceParam interfaceParam = portParam.getInterfaceList()[k];
                        document.Tables[i + 1].Cell(lineCount + 3, 2).Range.Text = interfaceParam.Name;
                        document.Tables[i + 1].Cell(lineCount + 3, 3).Range.Text = interfaceParam.Direction + "I/F";
                        document.Tables[i + 1].Cell(lineCount + 3, 4).Range.Text = interfaceParam.Desc;
                        lineCount += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Grows table 1 to one row per context by inserting count - 1 rows before row 1, then
        /// writes names into column 1 and descriptions into column 2 of rows 1 to count; e.g. three
        /// contexts add two rows. It is called only with a non-empty list.
        /// </summary>
        static private void createContextSection(DiagramParam diagramParam, Word.Application word, Word.Document document)
        {
            List<ContextParam> contextList = diagramParam.getContextList();
            for (int i = 0; i < (contextList.Count - 1); i++)
            {
                object obj = document.Tables[1].Rows[1];
                document.Tables[1].Rows.Add(ref obj);
            }
            for (int i = 0; i < contextList.Count; i++)
            {
                ContextParam contextParam = contextList[i];
                document.Tables[1].Cell(i + 1, 1).Range.Text = contextParam.Name;
                document.Tables[1].Cell(i + 1, 2).Range.Text = contextParam.Desc;
            }
        }

        /// <summary>
        /// Works like createIBDSection for blocks: the first block's heading replaces
        /// &lt;title&gt;, each further block gets a typed heading and a pasted copy of the still
        /// unfilled table 1, and table i + 1 is then filled for blockList[i]. Headings join the
        /// name and SAUtil.getElementKindName directly, with no separator added here. It reads
        /// blockList[0], so it needs a non-empty list.
        /// </summary>
        static private void createBlockSection(DiagramParam diagramParam, Word.Application word, Word.Document document)
        {
            List<BlockParam> blockList = diagramParam.getBlockList();
            //<title>置換
            Word.Find wordFind = word.Selection.Find;
            wordFind.ClearFormatting();
            wordFind.Text = "<title>";
            wordFind.Replacement.ClearFormatting();
            wordFind.Replacement.Text = blockList[0].Name + SAUtil.getElementKindName(blockList[0]);
            
            object replace = Word.WdReplace.wdReplaceAll;
            object missingObj = System.Type.Missing;
            wordFind.Execute(ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref replace,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj,
                             ref missingObj);

            if (1 < blockList.Count)
            {
                for (int i = 1; i < blockList.Count; i++)
                {
                    object blockStart1 = document.Content.End - 1;
                    object blockEnd1 = document.Content.End - 1;
                    document.Range(ref blockStart1, ref blockEnd1).Text = "\r\n" + blockList[i].Name + SAUtil.getElementKindName(blockList[i]);

                    document.Tables[1].Range.Copy();

                    object blockStart2 = document.Content.End - 1;
                    object blockEnd2 = document.Content.End - 1;
                    document.Range(ref blockStart2, ref blockEnd2).Paste();
                }
            }
            // Each block chooses its layout on its own: enumerations reshape their copy of the
            // table into two columns, and every other kind keeps the attribute and operation rows.
            for (int i = 0; i < blockList.Count; i++)
            {
                BlockParam targetBlock = blockList[i];

                // Enumerationは属性だけ
                if (targetBlock.Kind == ElementKind.ELEM_ENUM)
                {
                    createEnumDoc(document, i, targetBlock);
                }
                else
                {
                    createBlockDoc(document, i, targetBlock);
                }
            }
        }

        /// <summary>
        /// Turns one copy of the block table into a two-column list of enumeration literals drawn
        /// from the attribute list, with the name in column 1 and the description in column 2,
        /// starting at row 2.
        /// </summary>
        static private void createEnumDoc(Word.Document document, int index, BlockParam targetBlock)
        {
            document.Tables[index + 1].Cell(1, 1).Range.Text = "Description: " + targetBlock.Desc;

            // Name Type Options Moltipricityの行はもういらない
            object missing = Missing.Value;
            // Deletes run from row 7 up to row 2, so removing cells in a lower row never renumbers
            // a row still to be addressed above it; repeated deletes at one address each remove
            // another cell of that row.
            document.Tables[index + 1].Cell(7,1).Delete(ref missing);
            document.Tables[index + 1].Cell(7,1).Delete(ref missing);
            document.Tables[index + 1].Cell(7,1).Delete(ref missing);
            document.Tables[index + 1].Cell(7,1).Delete(ref missing);

            document.Tables[index + 1].Cell(6,1).Delete(ref missing);

            document.Tables[index + 1].Cell(5,1).Delete(ref missing);

            document.Tables[index + 1].Cell(4, 1).Delete(ref missing);
            document.Tables[index + 1].Cell(4,1).Delete(ref missing);
            document.Tables[index + 1].Cell(4,1).Delete(ref missing);
            document.Tables[index + 1].Cell(4,1).Delete(ref missing);
            document.Tables[index + 1].Cell(4, 1).Delete(ref missing);
            document.Tables[index + 1].Cell(3, 1).Delete(ref missing);
            document.Tables[index + 1].Cell(2, 1).Delete(ref missing);
            // The two remaining cells of row 2 are set to 170 and 342 points, 512 in total, the
            // same width as the three operation cells set in createBlockDoc (146 + 90 + 276).
            document.Tables[index + 1].Cell(2, 1).Width = 170.0f;
            document.Tables[index + 1].Cell(2, 2).Width = 342.0f;
           
            int attributeCount = targetBlock.getAttributeList().Count;
            // Row 2 is the literal row, and count - 1 copies are inserted before it; e.g. 4
            // literals add 3 rows and fill rows 2 to 5.
            if (attributeCount - 1 > 0)
            {
                for (int j = 0; j < attributeCount - 1; j++)
                {
                    object att = document.Tables[index + 1].Rows[2];
                    document.Tables[index + 1].Rows.Add(ref att);
                }
            }

            for (int j = 0; j < attributeCount; j++)
            {
                AttributeParam attributeParam = targetBlock.getAttributeList()[j];
                document.Tables[index + 1].Cell(j + 2, 1).Range.Text = attributeParam.Name;
                document.Tables[index + 1].Cell(j + 2, 2).Range.Text = attributeParam.Desc;
            }
        }

        /// <summary>
        /// Fills one block table whose template rows are Description (1), Derived From (2), the
        /// attributes heading (3), one attribute row (4), then the Operations label, one operation
        /// row and one argument row. Every row number after the attributes is computed from
        /// attributeCount, so the attribute part must be settled before the operation part.
        /// </summary>
        static private void createBlockDoc(Word.Document document, int index, BlockParam targetBlock)
        {
            document.Tables[index + 1].Cell(1, 1).Range.Text = "Description: " + targetBlock.Desc;
            document.Tables[index + 1].Cell(2, 1).Range.Text = "Derived From: " + targetBlock.Derived;
            int attributeCount = targetBlock.getAttributeList().Count;
            // With no attributes, the five cells of attribute row 4 are deleted, which moves the
            // Operations label up to row 4, where 3 + attributeCount + 1 points when
            // attributeCount is 0.
            if (0 == attributeCount)
            {
                object missing = Missing.Value;
                document.Tables[index + 1].Cell(4, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(4, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(4, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(4, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(4, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(3, 1).Range.Text = "Attributes なし";
            }
            else
            {
                // Rows are inserted before row 4, so the filled rows run from 4 to 3 +
                // attributeCount; e.g. 3 attributes add 2 rows, use rows 4 to 6 and put the
                // Operations label at row 7.
                if (attributeCount - 1 > 0)
                {
                    for (int j = 0; j < attributeCount - 1; j++)
                    {
                        object att = document.Tables[index + 1].Rows[4];
                        document.Tables[index + 1].Rows.Add(ref att);
                    }
                }

                for (int j = 0; j < attributeCount; j++)
                {
                    AttributeParam attributeParam = targetBlock.getAttributeList()[j];
                    document.Tables[index + 1].Cell(j + 4, 1).Range.Text = attributeParam.Name;
                    document.Tables[index + 1].Cell(j + 4, 2).Range.Text = attributeParam.Type;
                    document.Tables[index + 1].Cell(j + 4, 3).Range.Text = attributeParam.Option;
                    document.Tables[index + 1].Cell(j + 4, 4).Range.Text = attributeParam.Multiplicity;
                    document.Tables[index + 1].Cell(j + 4, 5).Range.Text = attributeParam.Desc;
                }
            }

            int operationCount = targetBlock.getOperationList().Count;
            if (0 == operationCount)
            {
                object missing = Missing.Value;
                // The "Operations" row is row 3 + attributeCount + 1, and the operation row and the
                // argument row (3 + 4 = 7 cells) follow it from row 3 + attributeCount + 2. The seven
                // deletes at that row remove both, and the "Operations" row is labelled empty.
                document.Tables[index + 1].Cell(3 + attributeCount + 2, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(3 + attributeCount + 2, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(3 + attributeCount + 2, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(3 + attributeCount + 2, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(3 + attributeCount + 2, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(3 + attributeCount + 2, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(3 + attributeCount + 2, 1).Delete(ref missing);
                document.Tables[index + 1].Cell(3 + attributeCount + 1, 1).Range.Text = "Operations なし";
            }
            else
            {
                // argCount totals the arguments of all operations; adding the operation count
                // gives the rows the operation part needs.
                int argCount = 0;
                for (int j = 0; j < operationCount; j++)
                {
                    argCount += targetBlock.getOperationList()[j].getArgList().Count;
                }

                int operationRowCount = argCount;
                operationRowCount += operationCount;

                // Operation rows needed are one per operation plus one per argument. The template
                // supplies two. For example, 2 operations with 1 and 2 arguments give
                // operationRowCount = 5, so 3 rows are added.
                for (int j = 0; j < (operationRowCount - 2); j++)
                {
                    // The new rows go in before row 3 + attributeCount + 3, the template's
                    // argument row, so they sit between the template's operation row and its
                    // argument row.
                    object rowObj = document.Tables[index + 1].Rows[3 + attributeCount + 3];
                    document.Tables[index + 1].Rows.Add(ref rowObj);
                }

                // Only the first operation can use the template's own operation row. This loop
                // reshapes the header row of each later operation j + 1 by merging its first two
                // cells and setting the three widths to 146, 90 and 276 points.
                int plus = 0;
                for (int j = 0; j < (operationCount - 1); j++)
                {
                    OperationParam operationParam = targetBlock.getOperationList()[j];
                    plus += operationParam.getArgList().Count();
                    // plus already includes the arguments of operations 0 to j, so line is the
                    // header row of operation j + 1. With 1 attribute and operations taking 1 and
                    // 2 arguments, j = 0 gives plus = 1 and line = 3 + 1 + 1 + 0 + 2 + 1 = 8.
                    int line = 3 + attributeCount + 1 + j + 2 + plus;
                    document.Tables[index + 1].Cell(line, 1).Merge(document.Tables[index + 1].Cell(line, 2));
                    document.Tables[index + 1].Cell(line, 1).Width = 146.0f;
                    document.Tables[index + 1].Cell(line, 2).Width = 90.0f;
                    document.Tables[index + 1].Cell(line, 3).Width = 276.0f;
                }

                plus = 0;
                for (int oi = 0; oi < operationCount; oi++)
                {
                    OperationParam operationParam = targetBlock.getOperationList()[oi];
                    // line is computed before plus grows, so it counts only the arguments of
                    // earlier operations; in the same example operation 0 sits at row 6 with its
                    // argument at row 7, and operation 1 sits at row 8 with its arguments at rows
                    // 9 and 10.
                    int line = 3 + attributeCount + 1 + oi + 1 + plus;
                    plus = plus + operationParam.getArgList().Count();
                    document.Tables[index + 1].Cell(line, 1).Range.Text = operationParam.Name;
                    document.Tables[index + 1].Cell(line, 2).Range.Text = operationParam.RetVal;
                    document.Tables[index + 1].Cell(line, 3).Range.Text = operationParam.Desc;

                    for (int j = 0; j < operationParam.getArgList().Count; j++)
                    {
                        ArgumentParam argumentParam = operationParam.getArgList()[j];
                        // Argument rows keep four cells, holding direction, name, type and
                        // description.
                        document.Tables[index + 1].Cell(line+j+1, 1).Range.Text = argumentParam.Direction;
                        document.Tables[index + 1].Cell(line+j+1, 2).Range.Text = argumentParam.Name;
                        document.Tables[index + 1].Cell(line+j+1, 3).Range.Text = argumentParam.Type;
                        document.Tables[index + 1].Cell(line+j+1, 4).Range.Text = argumentParam.Desc;
                    }
                }
            }
        }

        /// <summary>
        /// Wordファイルを結合する
        /// </summary>
        /// <param name="trgFiles">結合対象Wordファイル</param>
        /// <param name="outFile">出力Wordファイル</param>
        static private bool combineWord(List<string> trgFiles, String outFile)
        {
            // Both references start as null so that the finally block closes only what was
            // actually created.
            Word.Application mWordApp = null;
            Word.Document mWordDoc = null;

            object missing = System.Type.Missing;
            try
            {
                mWordApp = new Word.Application();
                mWordApp.Application.Visible = false;
                // Alerts are switched off so the hidden Word instance raises no prompts during the
                // merge.
                mWordApp.Application.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;

                // The last temporary file is opened as the base document, and the others are
                // inserted into it. The result is saved as outFile, so the temporary files
                // themselves are left as they were.
                Object file = trgFiles[trgFiles.Count - 1];

                mWordDoc = mWordApp.Documents.Open(ref file,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing,
                                                   ref missing);

                Word.Selection selection = mWordApp.Selection;

                // Every file except the last is inserted at the current selection, in list order.
                for (int i = 0; i < trgFiles.Count - 1; i++)
                {
                    selection.InsertFile(trgFiles[i], ref missing, ref missing, ref missing, ref missing);
                }

                object outFileS = outFile;
                mWordDoc.SaveAs2(ref outFileS,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value,
                                 Missing.Value);

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // This block runs on success and on failure alike, so the document is closed and
                // Word quits before any exception leaves the method.
                if (mWordDoc != null)
                {
                    mWordDoc.Close(Missing.Value, Missing.Value, Missing.Value);
                    mWordDoc = null;
                }

                if (mWordApp != null)
                {
                    mWordApp.Quit(Missing.Value, Missing.Value, Missing.Value);
                    mWordApp = null;
                }
            }
            // Returns true when the merge finishes; a failure is rethrown after cleanup and is
            // never reported as false.
            return true;
        }

        /// <summary>
        /// Replaces every match of findStr with replaceStr through the selection's Find object,
        /// calling Execute by reflection with a positional argument array.
        /// </summary>
        static private void searchWordReplaceAll(Word.Application objWord, string findStr, string replaceStr)
        {
            object findText = findStr;
            object replaceWith = replaceStr;
            object missingObj = System.Reflection.Missing.Value;
            // true is passed in the third and seventh positions, which Find.Execute reads as
            // whole-word matching and forward search; case matching, left missing, keeps Find's
            // current setting.
            object matchCase = true;
            // The array is passed by position through late binding, so it must follow the
            // 15-parameter order of Find.Execute.
            object replace = Word.WdReplace.wdReplaceAll;

            object[] findArgs = new object[]
                                {
                                    findText, //Find what 検索する文字列　
                                    missingObj, //Match case 大文字と小文字を区別する
                                    matchCase, //Find whole words only 単語単位で検索する
                                    missingObj, //Match wildcards ワイルドカードを使用する
                                    missingObj, //Match sounds like 同音語を使用する
                                    missingObj, //Find all word forms 単語のすべての活用形を検索する
                                    matchCase,
                                    missingObj,
                                    missingObj,
                                    replaceWith, //Replace with  置換後の文字列
                                    replace, //Replace すべて置換する
                                    missingObj, //Match kana type かな文字の種類を区別する
                                    missingObj, //Match full/half width 全角と半角を区別する
                                    missingObj, //Format
                                    missingObj  //Wrap
                                };
            objWord.Selection.Find.GetType().InvokeMember("Execute",
                                                          BindingFlags.InvokeMethod,
                                                          null,
                                                          objWord.Selection.Find,
                                                          findArgs);
        }

        /// <summary>
        /// 検索（置換なし）
        /// </summary>
        static private void searchWord(Word.Application objWord, string findStr)
        {
            // Execute's result is discarded, so callers get no sign of whether the text was found;
            // on a match, the selection is left on it.
            object findText = findStr;
            object missingObj = Type.Missing;
            object matchCase = true;
            // With no replacement, a successful find only moves the selection onto the text.
            object replace = Word.WdReplace.wdReplaceNone;

            object[] findArgs = new object[]{
				findText,		//Find what 検索する文字列　
				missingObj,	    //Match case 大文字と小文字を区別する
				matchCase,		//Find whole words only 単語単位で検索する
				missingObj,	    //Match wildcards ワイルドカードを使用する
				missingObj,	    //Match sounds like 同音語を使用する
				missingObj,	    //Find all word forms 単語のすべての活用形を検索する
				matchCase,
				missingObj,
				missingObj,
				findText,		//Replace with  置換後の文字列
				replace,		//Replace 置換しない
				missingObj,	    //Match kana type かな文字の種類を区別する
				missingObj,	    //Match full/half width 全角と半角を区別する
				missingObj,	    //Format
				missingObj	    //Wrap
			};

            objWord.Selection.Find.GetType().InvokeMember("Execute",
                                                        BindingFlags.InvokeMethod,
                                                        null,
                                                        objWord.Selection.Find,
                                                        findArgs);
        }
    }
}
