using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DiskUsageAnalyser.Tests {
	public class StartTests {
		[Fact]
		public void StartShowsComputerWithDrives() {
			using (FormDriver driver = new FormDriver()) {
				TreeView tree = driver.Get<TreeView>("treeView1");
				ListView list = driver.Get<ListView>("listView1");
				Assert.Equal("Computer", tree.Nodes[0].Text);
				Assert.Equal(DriveInfo.GetDrives().Length, tree.Nodes[0].Nodes.Count);
				Assert.Equal(DriveInfo.GetDrives().Length, list.Items.Count);
			}
		}
	}
}
