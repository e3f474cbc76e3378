using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ModelAnalysis.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartAddsTheTabsHandsThemTheModelAndReleasesItOnClose()
        {
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "sample-model.xml"))) dir = Path.GetDirectoryName(dir);
            EA.Repository repository = new EA.Repository();
            Connector connector = new Connector();
            connector.EA_OnPostInitialized(repository);
            repository.OpenFile(Path.Combine(dir, "stubs", "sample-model.xml"));
            connector.EA_FileOpen(repository);

            Form host = ModelAnalysisExample.Program.CreateHost(repository, connector);
            TabControl tabs = host.Controls.OfType<TabControl>().Single();
            Assert.Equal(new[] { "要件一覧", "ツリー表示", "FTAツリー", "HSI" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.All(repository.Windows, w => Assert.Same(repository, ((RootView)w.Value).Repository));
            ToolStripMenuItem menu = (ToolStripMenuItem)host.MainMenuStrip.Items[0];
            Assert.Equal("モデル分析", menu.Text);
            Assert.Equal("ドキュメント生成", menu.DropDownItems[0].Text);

            host.Close();
            host.Dispose();
            connector.EA_FileClose(repository);
            Assert.All(repository.Windows, w => Assert.Null(((RootView)w.Value).Repository));
        }
    }
}
