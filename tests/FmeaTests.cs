/*
 * Tests the FMEA settings dialog and the two search-condition dialogs, each opened on its own
 * through Host.Run and driven through its private fields. Settings live in static
 * Settings.Instance and in a file whose path comes from a private method; FirstRun deletes that
 * file and reloads, so each settings test starts from the defaults. The search tests share one
 * helper. It seeds a parameter object, opens the form and cancels, then opens it again and clicks
 * OK, checking that only OK writes the edits back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ModelAnalysis.Param;
using ModelAnalysis.Util;
using Xunit;

namespace ModelAnalysis.Tests
{
    /// <summary>The FMEA dialogs, opened on their own as a caller would.</summary>
    public class FmeaTests
    {
        /// <summary>
        /// The path is read once through reflection from the private static GetSettingPath, so the
        /// tests can delete and overwrite the real file.
        /// </summary>
        private static readonly string SettingsFile = (string)typeof(Settings).GetMethod("GetSettingPath", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

        /// <summary>Settings as at a first run, with no settings file.</summary>
        private static void FirstRun()
        {
            // File.Delete does not throw when the file is missing, so FirstRun also works on the
            // first call.
            File.Delete(SettingsFile);
            Settings.Instance = new Settings();
            Settings.LoadFromBinaryFile();
        }

        private static void Select(DataGridView grid, int row)
        {
            // The row and column buttons act on the row of the current cell, so this sets the
            // target row.
            grid.CurrentCell = grid[0, row];
        }

        [Fact]
        public void SettingsEditsAreSavedOnOkAndDroppedOnCancel()
        {
            // The column edits trace from the first-run defaults. Add appends "New Column". Delete
            // on row 0 removes 故障モード, row 1 (発生頻度) is renamed 発生度, and Up moves it above 影響度,
            // which gives savedCols.
            FirstRun();
            Host.Run(() => new FMEASettingFrm().ShowDialog(), null, form =>
            {
                DataGridView cols = Host.Field<DataGridView>(form, "dgCols");
                DataGridView words = Host.Field<DataGridView>(form, "dgWords");
                Host.Field<Button>(form, "btnAddCol").PerformClick();
                Select(cols, 0);
                Host.Field<Button>(form, "btnDelCol").PerformClick();
                Select(cols, 1);
                cols[0, 1].Value = "発生度";
                Select(cols, 1);
                Host.Field<Button>(form, "btnUpCol").PerformClick();
                Select(words, 0);
                Host.Field<Button>(form, "btnDownWord").PerformClick();
                Host.Field<Button>(form, "btnAddWord").PerformClick();
                // The word added above is the eighth row (index 7), so deleting row 7 leaves seven
                // words again.
                Select(words, 7);
                Host.Field<Button>(form, "btnDelWord").PerformClick();
                Select(words, 6);
                Host.Field<Button>(form, "btnUpWord").PerformClick();
                Host.Field<Button>(form, "btnOK").PerformClick();
            });
            string[] savedCols = { "発生度", "影響度", "検出可能性", "優先順位", "New Column" };
            string[] savedWords = { "Commissin", "No", "More", "Less", "Early", "Other Than", "Late" };
            // Reloading into a new instance proves OK wrote the edits to the file and did not just
            // change them in memory.
            Settings.Instance = new Settings();
            Settings.LoadFromBinaryFile();
            Assert.Equal(savedCols, Settings.Instance.ColsList);
            Assert.Equal(savedWords, Settings.Instance.WordsList);

            Host.Run(() => new FMEASettingFrm().ShowDialog(), null, form =>
            {
                Host.Field<Button>(form, "btnAddCol").PerformClick();
                Select(Host.Field<DataGridView>(form, "dgWords"), 0);
                Host.Field<Button>(form, "btnDelWord").PerformClick();
                Host.Field<Button>(form, "btnCancel").PerformClick();
            });
            // After Cancel, both the in-memory instance and the reloaded file still hold the lists
            // saved by the earlier OK.
            Assert.Equal(savedCols, Settings.Instance.ColsList);
            Assert.Equal(savedWords, Settings.Instance.WordsList);
            Settings.Instance = new Settings();
            Settings.LoadFromBinaryFile();
            Assert.Equal(savedCols, Settings.Instance.ColsList);
        }

        [Fact]
        public void LoadingSettingsFallsBackToDefaults()
        {
            FirstRun();
            // On a first run, loading gives five columns and seven words and writes no file.
            Assert.True(Settings.Instance.isActive);
            Assert.Equal(new[] { "故障モード", "影響度", "発生頻度", "検出可能性", "優先順位" }, Settings.Instance.ColsList);
            Assert.Equal(7, Settings.Instance.WordsList.Count);
            Assert.False(File.Exists(SettingsFile));

            // Two kinds of existing file are tried: one saved from a new Settings and one holding
            // text that is not settings. In both, the load gives the four-column, five-word lists,
            // and afterwards the file contains リスク指数.
            foreach (Action write in new Action[] {
                () => { Settings.Instance = new Settings(); Settings.SaveToBinaryFile(); },
                () => File.WriteAllText(SettingsFile, "これは設定ではない") })
            {
                write();
                Settings.Instance = new Settings();
                Settings.LoadFromBinaryFile();
                Assert.Equal(new[] { "原因", "影響", "リスク指数", "対策" }, Settings.Instance.ColsList);
                Assert.Equal(new[] { "Omission", "Commissin", "Early", "Late", "Value" }, Settings.Instance.WordsList);
                Assert.Contains("リスク指数", File.ReadAllText(SettingsFile));
            }
        }

        /// <summary>
        /// Shows the form on target: checks that target is shown, that 全てクリア empties the fields and leaves
        /// target alone, then fills every field and closes with the given button.
        /// </summary>
        private static void Edit(Form form, object target, string[] texts, string[] fields, string button)
        {
            // Check box names come from the text box names: "txtOutBlock" drops "txt" and becomes
            // "chkOutBlock".
            string[] checks = texts.Select(t => "chk" + t.Substring(3)).ToArray();
            Host.Run(() => form.ShowDialog(), null, f =>
            {
                for (int i = 0; i < texts.Length; i++)
                {
                    Assert.Equal(Get(target, fields[i]), Host.Field<TextBox>(f, texts[i]).Text);
                    Assert.Equal(Get(target, fields[i] + "Exc"), Host.Field<CheckBox>(f, checks[i]).Checked);
                }
                Host.Field<Button>(f, "btnClear").PerformClick();
                Assert.All(texts, t => Assert.Equal("", Host.Field<TextBox>(f, t).Text));
                Assert.All(checks, c => Assert.False(Host.Field<CheckBox>(f, c).Checked));
                // Clearing empties only the form; the target's first property still holds its old
                // value.
                Assert.Equal("old" + fields[0], Get(target, fields[0]));
                for (int i = 0; i < texts.Length; i++)
                {
                    Host.Field<TextBox>(f, texts[i]).Text = "new" + fields[i];
                    // Odd indexes get checked, the reverse of the seeded flags (even true), so
                    // every flag that is written back shows a change.
                    Host.Field<CheckBox>(f, checks[i]).Checked = i % 2 == 1;
                }
                Host.Field<Button>(f, button).PerformClick();
            });
        }

        private static object Get(object target, string property)
        {
            return target.GetType().GetProperty(property).GetValue(target);
        }

        /// <summary>
        /// Each property gets "old" plus its name, and its Exc flag is true for even indexes; for
        /// example OutBlock gets "oldOutBlock" with OutBlockExc true.
        /// </summary>
        private static void SearchFormWritesBackOnOkOnly(Func<object, Form> open, object target, string[] texts, string[] fields)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                target.GetType().GetProperty(fields[i]).SetValue(target, "old" + fields[i]);
                target.GetType().GetProperty(fields[i] + "Exc").SetValue(target, i % 2 == 0);
            }
            Form form = open(target);
            Edit(form, target, texts, fields, "btnCancel");
            Assert.False((bool)Get(form, "IsOk"));
            // Cancel left the second property unchanged, as well as the first one checked inside
            // Edit.
            Assert.Equal("old" + fields[1], Get(target, fields[1]));

            // The same target is reopened, so Edit's opening checks also confirm that Cancel left
            // every field and flag as seeded.
            form = open(target);
            Edit(form, target, texts, fields, "btnOK");
            Assert.True((bool)Get(form, "IsOk"));
            for (int i = 0; i < fields.Length; i++)
            {
                Assert.Equal("new" + fields[i], Get(target, fields[i]));
                // After OK, every property holds its new text and only the odd-index flags are
                // set.
                Assert.Equal(i % 2 == 1, Get(target, fields[i] + "Exc"));
            }
        }

        [Fact]
        public void FlowSearchConditionsAreShownClearedAndWrittenBackOnOk()
        {
            // Target is set in the initializer before Edit calls ShowDialog, so the form can
            // display the seeded values.
            SearchFormWritesBackOnOkOnly(t => new FMEA4FlowSearchFrm { Target = (FMEA4FlowSearchParam)t }, new FMEA4FlowSearchParam(),
                new[] { "txtOutBlock", "txtOutPortName", "txtOutPortType", "txtFlow", "txtInBlock", "txtInPortName", "txtInPortType" },
                new[] { "OutBlock", "OutPortName", "OutPortType", "FlowName", "InBlock", "InPortName", "InPortType" });
        }

        [Fact]
        public void RequirementSearchConditionsAreShownClearedAndWrittenBackOnOk()
        {
            SearchFormWritesBackOnOkOnly(t => new FMEA4ReqSearchFrm { Target = (FMEA4ReqSearchParam)t }, new FMEA4ReqSearchParam(),
                new[] { "txtBlockId", "txtBlockName", "txtReqId", "txtReqName", "txtReqDetail" },
                new[] { "BlockId", "BlockName", "ReqId", "ReqName", "ReqDetail" });
        }
    }
}
