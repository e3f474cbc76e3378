/*
 * Starts the sample model, builds the host form, and checks the tab order, the first menu and that
 * each window's RootView holds the repository. It then checks that each view holds null once the
 * form and the file are closed.
 */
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
            Connector connector;
            EA.Repository repository = Host.StartFile(Host.SampleModel, out connector);

            Form host = ModelAnalysisExample.Program.CreateHost(repository, connector);
            TabControl tabs = host.Controls.OfType<TabControl>().Single();
            Assert.Equal(new[] { "要件一覧", "ツリー表示", "FTAツリー", "HSI" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.All(repository.Windows, w => Assert.Same(repository, ((RootView)w.Value).Repository));
            ToolStripMenuItem menu = (ToolStripMenuItem)host.MainMenuStrip.Items[0];
            Assert.Equal("モデル分析", menu.Text);
            Assert.Equal("ドキュメント生成", menu.DropDownItems[0].Text);

            host.Close();
            host.Dispose();
            // The null check runs only after the file closes, so it does not show whether closing
            // the form alone clears the views.
            connector.EA_FileClose(repository);
            Assert.All(repository.Windows, w => Assert.Null(((RootView)w.Value).Repository));
        }
    }
}
