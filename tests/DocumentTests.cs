/*
 * Runs the document generation menu command on the sample model and checks the .docx it writes.
 * Pick answers the diagram selection dialog. Read then unzips the result and flattens its body
 * into lines, so each test can compare the output with one expected list. xUnit builds a new
 * instance for every test, so the constructor gives each test its own repository and connector.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace ModelAnalysis.Tests
{
    /// <summary>ドキュメント生成 on the sample model, as EA_MenuClick runs it.</summary>
    public class DocumentTests
    {
        /// <summary>
        /// Read and Text qualify every element name with this namespace; unqualified names such as
        /// "p" would match nothing.
        /// </summary>
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private readonly EA.Repository m_repository;
        private readonly Connector m_connector;

        public DocumentTests()
        {
            m_repository = Host.StartFile(Host.SampleModel, out m_connector);
        }

        /// <summary>Answers SelectDialogFrm: checks the named diagrams (with 詳細 or not), gives the file and clicks OK.</summary>
        private static Action<Form> Pick(string file, bool detail, params string[] names)
        {
            // Host.Run calls this for each form that is neither a message box nor a file dialog,
            // so it acts on the selection dialog.
            return form =>
            {
                DataGridView grid = Host.Field<DataGridView>(form, "dgDiagram");
                foreach (DataGridViewRow row in grid.Rows)
                {
                    // Every row is set, so any diagram not named is unchecked; column 1 holds the
                    // diagram name, column 0 the check, and column 3 gets the same detail flag on
                    // all rows.
                    row.Cells[0].Value = names.Contains((string)row.Cells[1].Value);
                    row.Cells[3].Value = detail;
                }
                Host.Field<TextBox>(form, "txtFile").Text = file;
                // OK is clicked only after the checks and the file are set, because the dialog
                // checks both on OK.
                Host.Field<Button>(form, "btnOK").PerformClick();
            };
        }

        private List<string> Generate(bool detail, params string[] names)
        {
            string file = Host.Temp(".docx");
            // Exactly one message box may appear; any error message fails here. With saveAs null,
            // any file dialog that opens is closed unanswered.
            Assert.Equal(new[] { "ドキュメントの生成が完了しました" },
                Host.Run(() => m_connector.EA_MenuClick(m_repository, "MainMenu", "-モデル分析", "ドキュメント生成"), null, Pick(file, detail, names)));
            return Read(file);
        }

        /// <summary>The body as lines: a paragraph's text, [pic] for a picture, a table row's cells joined by |.</summary>
        private static List<string> Read(string file)
        {
            using (ZipArchive zip = ZipFile.OpenRead(file))
            {
                XElement body = XDocument.Load(zip.GetEntry("word/document.xml").Open()).Root.Element(W + "body");
                List<string> lines = new List<string>();
                foreach (XElement e in body.Elements())
                {
                    // The picture test comes first, so a paragraph holding both a drawing and text
                    // gives only [pic]. Paragraphs with empty text and other body elements are
                    // dropped.
                    if (e.Name == W + "p" && e.Descendants(W + "drawing").Any()) lines.Add("[pic]");
                    else if (e.Name == W + "p" && Text(e).Length > 0) lines.Add(Text(e));
                    else if (e.Name == W + "tbl") lines.AddRange(e.Elements(W + "tr").Select(tr => string.Join("|", tr.Elements(W + "tc").Select(Text))));
                }
                // Each picture is embedded in the file.
                Assert.Equal(body.Descendants().Count(d => d.Name.LocalName == "blip"), zip.Entries.Count(z => z.FullName.StartsWith("word/media/")));
                return lines;
            }
        }

        private static string Text(XElement e)
        {
            // Text split across several runs is joined with no separator, so a cell with runs "現在"
            // and "速度" reads "現在速度".
            return string.Concat(e.Descendants(W + "t").Select(t => t.Value));
        }

        [Fact]
        public void ADiagramWithoutDetailGivesItsTitleAndPicture()
        {
            Assert.Equal(new[] { "ブロック定義図[ブロック定義図(SysML)]", "[pic]" }, Generate(false, "ブロック定義図"));
        }

        [Fact]
        public void AContextDiagramListsItsPartsAndObjectsButNotTheSystem()
        {
            // With detail on, the title and picture are followed by one row per part or object;
            // the system itself gives no row.
            Assert.Equal(new[] { "コンテキスト図[コンテキスト図(SysML)]", "[pic]", "driver::運転者|運転する人", "road::車両システム|走行環境" },
                Generate(true, "コンテキスト図"));
        }

        [Fact]
        public void ABlockDefinitionDiagramGivesATableForEachBlockClassInterfaceAndEnumeration()
        {
            // A class with no base still prints "Derived From: " with an empty value, and an empty
            // section prints "なし" instead of its table.
            Assert.Equal(new[] {
                "ブロック定義図[ブロック定義図(SysML)]", "[pic]",
                "速度制御ECU[Block]", "Description: 速度を制御するECU", "Derived From: ECU", "Attributes",
                "targetSpeed|Integer|M|1|目標速度", "history|Integer|O|Nord|速度履歴", "sensors|Sensor|M|N|センサ",
                "Operations", "control|void|制御する", "in|speed|Integer|現在速度",
                "reset|Boolean|初期化する", "in|mode|Integer|モード", "out|result|Integer|結果",
                "ECU[Block]", "Description: ECU共通", "Derived From: ", "Attributes なし", "Operations なし",
                "Logger[Class]", "Description: 記録クラス", "Derived From: ", "Attributes", "count|int|M|1|", "Operations なし",
                "ISpeed[Interface]", "Description: 速度インタフェース", "Derived From: ", "Attributes なし", "Operations", "getSpeed|int|", "|||",
                "Mode[Enum]", "Description: 動作モード", "OFF|", "ON|" }, Generate(true, "ブロック定義図"));
        }

        [Fact]
        public void AnInternalBlockDiagramGivesEachPartsPortsWithDirectionsAndInterfaces()
        {
            Assert.Equal(new[] {
                "内部ブロック図[内部ブロック図(SysML)]", "[pic]",
                "sensor::車速センサ", "Description: 車速センサ部品", "Ports", "speedOut::SpeedSignal|out|車速出力", "|ISpeed|ProI/F|", "motorOut::SpeedSignal|out|",
                "controller::制御ソフト", "Description: 制御ソフト部品", "Ports", "speedIn::SpeedSignal|in|車速入力",
                "motor::モータ", "Description: ", "Ports", "speedIn::SpeedSignal|in|",
                "display::", "Description: ", "Ports なし" }, Generate(true, "内部ブロック図"));
        }

        [Fact]
        public void SeveralDiagramsAreMergedInOrderAndTheTemporaryFilesGo()
        {
            List<string> lines = Generate(false, "要求図", "FTA図", "コンテキスト図");
            // The output order is not the order of the names passed, since Pick only checks rows
            // and the generator chooses the order.
            Assert.Equal(new[] { "要求図[要求図(SysML)]", "[pic]", "コンテキスト図[コンテキスト図(SysML)]", "[pic]", "FTA図[その他]", "[pic]" }, lines);
            // Host.Temp names are 32 hex digits (a Guid in "N" form), so the result file passes
            // and any longer-named .docx left behind fails.
            Assert.DoesNotContain(Directory.GetFiles(Host.Dir, "*.docx"), f => Path.GetFileNameWithoutExtension(f).Length > 32);
            Assert.Empty(Directory.GetFiles(Host.Dir, "*.emf", SearchOption.AllDirectories));
        }

        [Fact]
        public void CancelWritesNothingAndOkWantsADiagramAndAFile()
        {
            string file = Host.Temp(".docx");
            // It starts true so the later assertion proves generateDoc itself returned false.
            bool result = true;
            // generateDoc is called directly; OK is clicked with a file but no diagram, then again
            // with a diagram but an empty file, then Cancel.
            List<string> messages = Host.Run(() => result = new DocumentCreator().generateDoc(m_repository), null, form =>
            {
                Host.Field<TextBox>(form, "txtFile").Text = file;
                Host.Field<Button>(form, "btnOK").PerformClick();
                Pick("", false, "要求図")(form);
                Host.Field<Button>(form, "btnCancel").PerformClick();
            });
            Assert.Equal(new[] { "出力する図を選択してください", "出力先のファイルを指定してください" }, messages);
            Assert.False(result);
            Assert.False(File.Exists(file));
        }
    }
}
