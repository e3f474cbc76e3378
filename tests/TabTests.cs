/*
 * Drives each of the four analysis tabs against small inline models: start a model, take a tab,
 * open a diagram with chosen elements selected, click a button, then compare the grid cells and
 * the CSV written to a temporary file. Host.Click returns the messages a click shows, so an empty
 * result means success. The last test walks every button through its warnings for no diagram, the
 * wrong diagram, a bad selection and a closed file.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ModelAnalysis.Tests
{
    /// <summary>The four tabs, through Connector and the EA stand-in as the start joins them.</summary>
    public class TabTests
    {
        /// <summary>
        /// Only R-1 and R-2 sit on diagram 1. R-3 and R-4 reach R-1 through the deriveReqt chain
        /// R-4 to R-3 to R-1, UC2 refines R-1 without being on the diagram, and BlockX satisfies
        /// both R-1 and R-4, so each test shows which links a button follows.
        /// </summary>
        private const string Requirements = @"
<Package Name='p'>
  <Element ElementID='1' ElementGUID='{1}' Name='要求A' Type='Requirement' MetaType='Requirement'><TaggedValue Name='id' Value='R-1'/><TaggedValue Name='text' Notes='本文A'/></Element>
  <Element ElementID='2' ElementGUID='{2}' Name='要求B' Type='Requirement' MetaType='Requirement'><TaggedValue Name='id' Value='R-2'/><TaggedValue Name='text' Notes='本文B'/></Element>
  <Element ElementID='3' ElementGUID='{3}' Name='UC1' Type='UseCase' MetaType='UseCase' Stereotype='UC-1'/>
  <Element ElementID='4' ElementGUID='{4}' Name='UC2' Type='UseCase' MetaType='UseCase' Stereotype='usecase'><TaggedValue Name='id' Value='UC-2'/></Element>
  <Element ElementID='5' ElementGUID='{5}' Name='BlockX' Type='Class' MetaType='Block'><TaggedValue Name='id' Value='B-1'/></Element>
  <Element ElementID='6' ElementGUID='{6}' Name='要求C' Type='Requirement' MetaType='Requirement'><TaggedValue Name='id' Value='R-3'/></Element>
  <Element ElementID='7' ElementGUID='{7}' Name='要求D' Type='Requirement' MetaType='Requirement'><TaggedValue Name='id' Value='R-4'/></Element>
  <Element ElementID='8' ElementGUID='{8}' Name='メモ' Type='Note' MetaType='Note'/>
  <Diagram DiagramID='1' Name='req' Type='Custom' MetaType='SysML1.4::Requirement'>
    <DiagramObject ElementID='1'/><DiagramObject ElementID='2'/><DiagramObject ElementID='3'/><DiagramObject ElementID='5'/><DiagramObject ElementID='8'/>
  </Diagram>
  <Diagram DiagramID='2' Name='bdd' Type='Logical' MetaType='SysML1.4::BlockDefinition'><DiagramObject ElementID='5'/></Diagram>
</Package>
<Connector ConnectorGUID='c1' ClientID='3' SupplierID='1' MetaType='Dependency' Stereotype='refine' StereotypeEx='refine'/>
<Connector ConnectorGUID='c2' ClientID='4' SupplierID='1' MetaType='Dependency' Stereotype='refine' StereotypeEx='refine'/>
<Connector ConnectorGUID='c3' ClientID='5' SupplierID='1' MetaType='Satisfy' Stereotype='satisfy'/>
<Connector ConnectorGUID='c4' ClientID='6' SupplierID='1' MetaType='DeriveReqt' Stereotype='deriveReqt'/>
<Connector ConnectorGUID='c5' ClientID='7' SupplierID='6' MetaType='DeriveReqt' Stereotype='deriveReqt'/>
<Connector ConnectorGUID='c6' ClientID='5' SupplierID='7' MetaType='Satisfy' Stereotype='satisfy'/>";

        private const string Fta = @"
<Package Name='p'>
  <Element ElementID='1' ElementGUID='{1}' Name='Top' MetaType='TopEvent'/>
  <Element ElementID='2' ElementGUID='{2}' Name='G' MetaType='OrGate'/>
  <Element ElementID='3' ElementGUID='{3}' Name='B1' MetaType='BasicEvent'/>
  <Element ElementID='4' ElementGUID='{4}' Name='I' MetaType='IntermediateEvent'/>
  <Element ElementID='5' ElementGUID='{5}' Name='B2' MetaType='BasicEvent'/>
  <Diagram DiagramID='1' Name='fta' Type='Analysis' MetaType='FTA::FTA_Diagram'>
    <DiagramObject ElementID='1'/><DiagramObject ElementID='2'/><DiagramObject ElementID='3'/><DiagramObject ElementID='4'/><DiagramObject ElementID='5'/>
  </Diagram>
</Package>
<Connector ConnectorGUID='c1' ClientID='2' SupplierID='1'/>
<Connector ConnectorGUID='c2' ClientID='3' SupplierID='2'/>
<Connector ConnectorGUID='c3' ClientID='4' SupplierID='2'/>
<Connector ConnectorGUID='c4' ClientID='5' SupplierID='4'/>";

        /// <summary>
        /// Parts are typed through MiscData0 by a block GUID and marked hardware or software by
        /// stereotype, and ports are typed by an interface block; Empty has no flow property.
        /// </summary>
        private const string Hsi = @"
<Package Name='p'>
  <Element ElementID='1' ElementGUID='{HW}' Name='センサ' MetaType='Block'/>
  <Element ElementID='2' ElementGUID='{SW}' Name='制御' MetaType='Block'/>
  <Element ElementID='3' ElementGUID='{HW2}' Name='モータ' MetaType='Block'/>
  <Element ElementID='4' ElementGUID='{SIG}' Name='Speed' MetaType='InterfaceBlock'>
    <Element ElementID='5' ElementGUID='{FP}' Name='v' MetaType='FlowProperty'><TaggedValue Name='direction' Value='out'/></Element>
  </Element>
  <Element ElementID='6' ElementGUID='{NOFP}' Name='Empty' MetaType='InterfaceBlock'/>
  <Element ElementID='10' ElementGUID='{OWNER}' Name='車両' MetaType='Block'>
    <Element ElementID='11' ElementGUID='{P1}' Name='sensor' MetaType='Part' Stereotype='hardware' MiscData0='{HW}'>
      <Element ElementID='12' ElementGUID='{PO1}' Name='out1' MetaType='Port' MiscData0='{SIG}'><CustomProperty Name='isConjugated' Value='0'/></Element>
      <Element ElementID='13' ElementGUID='{PO2}' Name='out2' MetaType='Port' MiscData0='{SIG}'><CustomProperty Name='isConjugated' Value='0'/></Element>
    </Element>
    <Element ElementID='14' ElementGUID='{P2}' Name='ctrl' MetaType='Part' Stereotype='software' MiscData0='{SW}'>
      <Element ElementID='15' ElementGUID='{PO3}' Name='in1' MetaType='Port' MiscData0='{SIG}'><CustomProperty Name='isConjugated' Value='-1'/></Element>
      <Element ElementID='18' ElementGUID='{PO5}' Name='st' MetaType='Port' MiscData0='{NOFP}'><CustomProperty Name='isConjugated' Value='-1'/></Element>
    </Element>
    <Element ElementID='16' ElementGUID='{P3}' Name='motor' MetaType='Part' Stereotype='hardware' MiscData0='{HW2}'>
      <Element ElementID='17' ElementGUID='{PO4}' Name='in2' MetaType='Port' MiscData0='{SIG}'><CustomProperty Name='isConjugated' Value='-1'/></Element>
    </Element>
    <Diagram DiagramID='1' Name='ibd' Type='CompositeStructure' MetaType='SysML1.4::InternalBlock'>
      <DiagramObject ElementID='11'/><DiagramObject ElementID='14'/><DiagramObject ElementID='16'/>
    </Diagram>
  </Element>
</Package>
<Connector ConnectorGUID='c1' ClientID='15' SupplierID='12'/>
<Connector ConnectorGUID='c2' ClientID='13' SupplierID='17'/>";

        /// <summary>
        /// Gathers cells into an array, so each expected grid row reads as one call.
        /// </summary>
        private static string[] Row(params string[] cells) { return cells; }

        /// <summary>Starts on the model, opens its diagram 1 with the given objects selected and clicks the tab's extraction button, which warns of nothing.</summary>
        private static T Extract<T>(string model, string button, params int[] selected)
        {
            Connector connector;
            EA.Repository repository = Host.Start(model, out connector);
            T tab = Host.Tab<T>(repository);
            // Diagram 1 is the diagram each model defines for its tab; the list and HSI buttons
            // run with nothing selected, while the tree buttons get element 1.
            Host.Open(repository, 1, selected);
            // An empty message list means the click warned of nothing, so the returned tab holds a
            // filled grid.
            Assert.Empty(Host.Click(tab, button));
            return tab;
        }

        [Fact]
        public void RequirementListGivesIdNameAndTextOfEachRequirementAndWritesItAsCsv()
        {
            RequirementSubWndCtrl tab = Extract<RequirementSubWndCtrl>(Requirements, "btnExtractReq");
            // R-3 and R-4 give no rows because they are off the diagram. The id comes from the id
            // tag value and the text from the text tag notes, and the last cell runs 0, 1 beside
            // No's 1, 2.
            Assert.Equal(new[] { Row("1", "R-1", "要求A", "本文A", "0"), Row("2", "R-2", "要求B", "本文B", "1") }, Host.Cells(tab, "dgReq"));

            string csv = Host.Temp(".csv");
            Assert.Equal(new[] { "ファイルに出力しました" }, Host.Click(tab, "btnOutput", csv));
            // The CSV keeps only the first four columns, quotes every text cell but not No, and
            // ends every line with CRLF.
            Assert.Equal("No,\"要件ID\",\"要求名\",\"要求詳細\"\r\n1,\"R-1\",\"要求A\",\"本文A\"\r\n2,\"R-2\",\"要求B\",\"本文B\"\r\n", Host.ReadCsv(csv));
        }

        [Fact]
        public void RequirementToUseCaseGivesARowPerRefiningUseCaseAndAnEmptyOneWithout()
        {
            RequirementSubWndCtrl tab = Extract<RequirementSubWndCtrl>(Requirements, "btnExtractUC");
            // R-1 gives one row per refining use case, including UC2, which is off the diagram.
            // UC1 has no id tag and shows its stereotype, while UC2 shows its id tag rather than
            // its stereotype. R-2 has no refine link but still gets a row with empty use case
            // cells.
            Assert.Equal(new[] {
                Row("1", "R-1", "要求A", "本文A", "0", "UC-1", "UC1"),
                Row("2", "R-1", "要求A", "本文A", "1", "UC-2", "UC2"),
                Row("3", "R-2", "要求B", "本文B", "2", "", "") }, Host.Cells(tab, "dgReq"));

            string csv = Host.Temp(".csv");
            Host.Click(tab, "btnOutput", csv);
            Assert.StartsWith("No,\"要件ID\",\"要求名\",\"要求詳細\",\"ユースケースID\",\"ユースケース名\"\r\n1,\"R-1\",\"要求A\",\"本文A\",\"UC-1\",\"UC1\"\r\n", Host.ReadCsv(csv));
        }

        [Fact]
        public void RequirementToBlockGivesTheSatisfyingBlocksWithTheirIdTag()
        {
            RequirementSubWndCtrl tab = Extract<RequirementSubWndCtrl>(Requirements, "btnExtractBl");
            // BlockX's satisfy link to R-4 adds no row, since R-4 is off the diagram.
            Assert.Equal(new[] {
                Row("1", "R-1", "要求A", "本文A", "0", "B-1", "BlockX"),
                Row("2", "R-2", "要求B", "本文B", "1", "", "") }, Host.Cells(tab, "dgReq"));
        }

        [Fact]
        public void RequirementTreeFillsTheLevelsWithTheDerivedChainAndItsUseCasesAndBlocks()
        {
            TreeSubWndCtrl tab = Extract<TreeSubWndCtrl>(Requirements, "btnTree", 1);
            // Each row is one requirement of the derive chain at its depth, with its ancestors
            // repeated on the left. Use cases and blocks belong to the row's deepest requirement,
            // written as id:name and comma-joined, so B-1 shows again at R-4 through its own
            // satisfy link.
            Assert.Equal(new[] {
                Row("1", "R-1:要求A", "", "", "UC-1:UC1,UC-2:UC2", "B-1:BlockX"),
                Row("2", "R-1:要求A", "R-3:要求C", "", "", ""),
                Row("3", "R-1:要求A", "R-3:要求C", "R-4:要求D", "", "B-1:BlockX") }, Host.Cells(tab, "dgTree"));

            string csv = Host.Temp(".csv");
            Host.Click(tab, "btnOutput", csv);
            // Unlike the list tab's CSV, this one quotes No and the header as well.
            Assert.Equal("\"No\",\"要求 レベル1\",\"要求 レベル2\",\"要求 レベル3\",\"ユースケース\",\"ブロック\"\r\n"
                + "\"1\",\"R-1:要求A\",\"\",\"\",\"UC-1:UC1,UC-2:UC2\",\"B-1:BlockX\"\r\n"
                + "\"2\",\"R-1:要求A\",\"R-3:要求C\",\"\",\"\",\"\"\r\n"
                + "\"3\",\"R-1:要求A\",\"R-3:要求C\",\"R-4:要求D\",\"\",\"B-1:BlockX\"\r\n", Host.ReadCsv(csv));
        }

        [Fact]
        public void FtaTreeGivesOneRowPerLeafWithItsWholePath()
        {
            FTASubWndCtrl tab = Extract<FTASubWndCtrl>(Fta, "btnTree", 1);
            // Each leaf ends one row that holds its full path as Name(MetaType) cells. B1's
            // shorter path is padded with an empty cell to B2's depth.
            Assert.Equal(new[] {
                Row("1", "Top(TopEvent)", "G(OrGate)", "B1(BasicEvent)", ""),
                Row("2", "Top(TopEvent)", "G(OrGate)", "I(IntermediateEvent)", "B2(BasicEvent)") }, Host.Cells(tab, "dgTree"));

            string csv = Host.Temp(".csv");
            Host.Click(tab, "btnOutput", csv);
            // Every line here, header included, ends with a comma before CRLF, and there are four
            // level columns to match the deepest path.
            Assert.Equal("\"No\",\"レベル1\",\"レベル2\",\"レベル3\",\"レベル4\",\r\n"
                + "\"1\",\"Top(TopEvent)\",\"G(OrGate)\",\"B1(BasicEvent)\",\"\",\r\n"
                + "\"2\",\"Top(TopEvent)\",\"G(OrGate)\",\"I(IntermediateEvent)\",\"B2(BasicEvent)\",\r\n", Host.ReadCsv(csv));
        }

        [Fact]
        public void HsiListsHardwareToSoftwareSignalsAndLeavesHardwareLinksOut()
        {
            SafetyHSISubWndCtrl tab = Extract<SafetyHSISubWndCtrl>(Hsi, "btnExtract");
            // Only c1 gives a row: it links sensor, a hardware part, to ctrl, a software part. The
            // row holds the parts' block names, HW or SW, and the interface block name Speed. c1
            // names in1 as client and out1 as supplier, yet sensor lands on the output side, so
            // the connector ends alone do not give the direction. c2 joins two hardware parts and
            // is left out.
            Assert.Equal(new[] { Row("センサ", "HW", "Speed", "制御", "SW") }, Host.Cells(tab, "dgHSI"));

            string csv = Host.Temp(".csv");
            Assert.Equal(new[] { "ファイルに出力しました" }, Host.Click(tab, "btnOutput", csv));
            Assert.Equal("\"出力側要素名\",\"出力側Type\",\"信号名\",\"入力側要素名\",\"入力側Type\"\r\n\"センサ\",\"HW\",\"Speed\",\"制御\",\"SW\"\r\n", Host.ReadCsv(csv));
        }

        [Fact]
        public void EachTabWarnsInsteadOfFailing()
        {
            Connector connector;
            EA.Repository repository = Host.Start(Requirements, out connector);
            RequirementSubWndCtrl req = Host.Tab<RequirementSubWndCtrl>(repository);
            TreeSubWndCtrl tree = Host.Tab<TreeSubWndCtrl>(repository);
            FTASubWndCtrl fta = Host.Tab<FTASubWndCtrl>(repository);
            SafetyHSISubWndCtrl hsi = Host.Tab<SafetyHSISubWndCtrl>(repository);
            var buttons = new List<KeyValuePair<object, string>> {
                Pair(req, "btnExtractReq"), Pair(req, "btnExtractUC"), Pair(req, "btnExtractBl"),
                Pair(tree, "btnTree"), Pair(fta, "btnTree"), Pair(hsi, "btnExtract") };

            // No diagram is open yet, so every button gives the same single message.
            Assert.All(buttons, b => Assert.Equal(new[] { "ダイアグラムを選択してください" }, Host.Click(b.Key, b.Value)));

            Host.Open(repository, 2, 5);
            // Diagram 2 is a block definition diagram, so each button names the kind of diagram it
            // needs.
            Assert.Equal(new[] { "要求図を選択してください", "要求図を選択してください", "要求図を選択してください", "要求図を選択してください", "FTA図を選択してください", "内部ブロック図を選択してください" },
                buttons.Select(b => Host.Click(b.Key, b.Value).Single()));

            Host.Open(repository, 1);
            // The tree needs exactly one selected element, and that element must be a requirement,
            // so empty and two-element selections warn alike.
            Assert.Equal(new[] { "ダイアグラム内の単一要素を選択してください" }, Host.Click(tree, "btnTree"));
            Host.Open(repository, 1, 1, 2);
            Assert.Equal(new[] { "ダイアグラム内の単一要素を選択してください" }, Host.Click(tree, "btnTree"));
            Host.Open(repository, 1, 3);
            // Element 3 is use case UC1, so the tree asks for a requirement.
            Assert.Equal(new[] { "要求を選択してください" }, Host.Click(tree, "btnTree"));

            connector.EA_FileClose(repository);
            // Once the file is closed, every button reports the missing model even though diagram
            // 1 was the last one opened.
            Assert.All(buttons, b => Assert.Equal(new[] { "モデルファイルが読み込まれていません" }, Host.Click(b.Key, b.Value)));
        }

        /// <summary>
        /// The key is typed as object because the four tabs have different types and Host.Click
        /// takes any of them.
        /// </summary>
        private static KeyValuePair<object, string> Pair(object tab, string button)
        {
            return new KeyValuePair<object, string>(tab, button);
        }
    }
}
