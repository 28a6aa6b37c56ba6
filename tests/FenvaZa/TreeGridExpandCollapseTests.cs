using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Xunit;

namespace Quasaren.Tests.FenvaZa
{
    /// <summary>
    /// The tree grid's rows follow its nodes: a node's children are rows only while it is expanded.
    /// </summary>
    public class TreeGridExpandCollapseTests
    {
        private static TreeGridView NewGrid()
        {
            TreeGridView grid = new TreeGridView();
            grid.Columns.Add(new TreeGridColumn { Name = "colName" });
            grid.Columns.Add(new TreeGridTextBoxColumn { Name = "colDescription" });
            return grid;
        }

        private static string RowTexts(TreeGridView grid)
        {
            List<string> texts = new List<string>();
            foreach (DataGridViewRow row in grid.Rows)
                texts.Add((string)row.Cells[0].Value);
            return string.Join(",", texts);
        }

        [Fact]
        public void ExpandSitesChildRowsUnderTheNodeAndCollapseRemovesThem()
        {
            using (TreeGridView grid = NewGrid())
            {
                List<string> events = new List<string>();
                grid.NodeExpanded += (s, e) => events.Add("expanded " + e.Node.Cells[0].Value);
                grid.NodeCollapsed += (s, e) => events.Add("collapsed " + e.Node.Cells[0].Value);

                TreeGridNode device = grid.Nodes.Add("device", "");
                grid.Nodes.Add("other", "");
                TreeGridNode camera = device.Nodes.Add("camera", "");
                camera.Nodes.Add("stream", "");

                Assert.Equal("device,other", RowTexts(grid));

                Assert.True(device.Expand());
                Assert.Equal("device,camera,other", RowTexts(grid));
                Assert.Equal(2, camera.Level);

                camera.Expand();
                Assert.Equal("device,camera,stream,other", RowTexts(grid));

                Assert.True(device.Collapse());
                Assert.Equal("device,other", RowTexts(grid));
                Assert.False(device.IsNodeExpanded);
                Assert.False(device.Collapse());

                // The camera stayed expanded, so its stream comes back with it.
                device.Expand();
                Assert.Equal("device,camera,stream,other", RowTexts(grid));
                Assert.Equal(new[] { "expanded device", "expanded camera", "collapsed device", "expanded device" }, events);
            }
        }

        [Fact]
        public void CancelledCollapseKeepsTheRowsAndANodeAddedUnderAnExpandedNodeGetsItsRow()
        {
            using (TreeGridView grid = NewGrid())
            {
                TreeGridNode device = grid.Nodes.Add("device", "");
                grid.Nodes.Add("other", "");
                device.Nodes.Add("camera 1", "");
                device.Expand();
                device.Nodes.Add("camera 2", "");
                Assert.Equal("device,camera 1,camera 2,other", RowTexts(grid));

                grid.NodeCollapsing += (s, e) => e.Cancel = true;
                Assert.False(device.Collapse());
                Assert.True(device.IsNodeExpanded);
                Assert.Equal("device,camera 1,camera 2,other", RowTexts(grid));
            }
        }
    }
}
