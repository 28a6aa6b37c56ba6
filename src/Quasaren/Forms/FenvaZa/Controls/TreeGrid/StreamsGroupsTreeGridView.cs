/*
 * Rebuilds a tree grid from a list of stream groups. It first drops from each group the stream ids
 * that no camera has any more, then empties the view and adds one group node per group in list
 * order. When either list is null it returns false and leaves the view untouched.
 */
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    using Quasaren.Common.Interfaces.Devices;
    using Quasaren.Devices.Groups;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public class StreamsGroupsTreeGridView : TreeGridView
    {
        public static bool SynchronizeDeviceNodes(List<IStreamsGroup> groups, List<IDevice> devices, TreeGridView view)
        {
            if (devices != null && groups != null)
            {
                ClearGroupsFromDeletedStreams(groups);

                view.Nodes.Clear();
                if (view.Nodes.Count < 1)
                {
                    foreach (IStreamsGroup streamsGroup in groups)
                    {
                        view.Nodes.Add(new TreeGridNodeStreamsGroup(streamsGroup, view));
                    }
                }


                return true;
            }
            return false;
        }

        private static void ClearGroupsFromDeletedStreams(List<IStreamsGroup> groups)
        {
            // Any stream id missing from the current camera QuasarenIds counts as deleted. The groups
            // are pruned in place, so callers see the change.
            List<int> streams = Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraList().Select(a => a.QuasarenId).ToList();
            foreach (IStreamsGroup item in groups)
            {
                // For a group that holds ids 3 and 7 when only camera 3 exists, v is {7}.
                int[] v = item.StreamIdList.Where(a => !streams.Contains(a)).ToArray();
                item.removeDeletedStreams(v);
            }
        }
    }
}
