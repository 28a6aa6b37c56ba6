/*
 * Keeps a tree grid's device nodes in step with a device list. SynchronizeDeviceNodes copies the
 * list under its lock. Then, holding a lock on the view, it walks the copy by index, reusing,
 * moving or creating one node per device so node order follows list order, and finally drops
 * device nodes whose device has left the list. One overload works on the view's top level and the
 * other on a node's children. AddNodeDevice picks the node class from the device's interfaces, the
 * BuildNodes entry points start a sync from a column, and RemoveIONodes/RemovePreviewNodes prune
 * chosen node kinds at every depth and dispose them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Devices;
using Quasaren.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class DeviceTreeGridView: TreeGridView
    {
        /// <summary>
        /// Синхронное построение списка нод для всех устройств
        /// </summary>
        /// <param name="devices"></param>
        /// <returns></returns>
        public static bool BuildNodes(List<IDevice> devices, TreeGridColumn column, bool showPreviewStreamsOnClient = false)
        {
            // The column is renamed before the view check, so a column with no view still ends up
            // named colName even though the call returns false.
            column.Name = "colName";
            var view = column.TreeGridView;
            // A column not attached to a view short-circuits to false, and no nodes are built.
            return view != null && BuildNodes(devices, null, view, showPreviewStreamsOnClient);
        }

        /// <summary>
        /// Синхронное построение списка нод для всех устройств но без IO нод
        /// </summary>
        /// <returns></returns>
        public static bool BuildNodesWithoutIO(TreeGridColumn column, bool showPreviewStreamsOnClient = false)
        {
            // Nodes are built from the global device list. IO list nodes are stripped at every
            // depth only when that build succeeded, so a failed build returns false without
            // pruning the tree.
            if (BuildNodes(BaseQuasarenRoot.Devices.Devices, column, showPreviewStreamsOnClient))
                return RemoveIONodes(column.TreeGridView.Nodes);
            return false;
        }

        /// <summary>
        /// Удаление выбранных нод из списка нод
        /// </summary>
        /// <param name="nodes">Список нод из которых нужно удалить выбранные ноды</param>
        /// <param name="discard">Типы нод для удаления</param>
        /// <returns></returns>
        private static bool RemoveFromNodes(TreeGridNodeCollection nodes, Type[] discard)
        {
            // A null or empty collection does nothing and still returns true, which ends the
            // recursion at leaf nodes.
            if (nodes != null && nodes.Count > 0)
            {
                // Children are cleaned first, depth-first, so a discarded node's subtree has
                // already been pruned before that node itself is removed and disposed.
                foreach (TreeGridNode node in nodes)
                    RemoveFromNodes(node.Nodes, discard);

                foreach (var type in discard)
                {
                    // The match is on the exact runtime type, so subclasses of a listed type are
                    // kept. ToList takes a snapshot so that removing from nodes does not disturb
                    // the enumeration.
                    var nodesWhere = nodes.Where(n => n.GetType() == type).ToList();
                    foreach (var node in nodesWhere)
                    {
                        nodes.Remove(node);
                        node.Dispose();
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// Удалить ноды для превью потока видеокадр
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        public static bool RemovePreviewNodes(TreeGridNodeCollection nodes)
        {
            // This is the same depth-first pass as RemoveFromNodes but with a predicate: a node is
            // dropped when it is a TreeGridNodeCamera (or a subclass, because of is) whose camera
            // is a division stream, and each dropped node is disposed.
            if (nodes != null && nodes.Count > 0)
            {
                foreach (TreeGridNode node in nodes)
                    RemovePreviewNodes(node.Nodes);

                var nodesWhere = nodes.Where(n => n is TreeGridNodeCamera && ((TreeGridNodeCamera)n).Camera.IsDivisionStream).ToList();

                foreach (var node in nodesWhere)
                {
                    nodes.Remove(node);
                    node.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Удаление нод входов/выходов из списка нод
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        public static bool RemoveIONodes(TreeGridNodeCollection nodes)
        {
            return RemoveFromNodes(nodes, new Type[] { typeof(TreeGridNodeIOList) });
        }

        /// <summary>
        /// Синхронное построение списка нод для всех устройств в рамках представления TreeViewGrid
        /// </summary>
        /// <param name="devices"></param>
        /// <returns></returns>
        private static bool BuildNodes(List<IDevice> devices, TreeGridNode? root, TreeGridView? view, bool showPreviewStreamsOnClient = false)
        {
            // Every build goes through SynchronizeDeviceNodes, so calling again on a filled view
            // reorders and trims the existing nodes instead of adding duplicates.
            return SynchronizeDeviceNodes(devices, view, showPreviewStreamsOnClient);
        }

        protected static void AddNodeDevice(IDevice? dev, TreeGridNode root, TreeGridView view, bool showPreviewStreamsOnClient = false)
        {
            lock (view)
            {
                TreeGridNode? node = null;
                // The checks run in order and the first match wins, so a device implementing
                // several of these interfaces gets the earliest node type. Anything unmatched,
                // including null, gets a plain TreeGridNodeDev. The serial and alarm-system
                // branches cast to the concrete DeviceSystemSerial and DeviceSystem classes, so a
                // device that only implements the interface throws InvalidCastException there.
                if (dev is IQuasarenDevice)
                    node = new TreeGridNodeDeviceIPQuasaren((IQuasarenDevice)dev, view, showPreviewStreamsOnClient);
                else if (dev is IDeviceSystemSerial)
                    node = new TreeGridNodeAlarmSystemSerial((DeviceSystemSerial)dev, view);

                else if (dev is IDeviceSystem)
                    node = new TreeGridNodeAlarmSystem((DeviceSystem)dev, view);
                else if (dev is IDeviceIP)
                    node = new TreeGridNodeDeviceIP((IDeviceIP)dev, view, true);
                else if (dev is IFilePlayerDevice)
                    node = new TreeGridNodeMediaFilesContainer((IFilePlayerDevice)dev, view);
                else
                    node = new TreeGridNodeDev(dev, view);

                if (node != null)
                {
                    // With a root, the node is built under it. SynchronizeDeviceNodes passes a
                    // throwaway root so it can take the new node out and insert it at a chosen
                    // index.
                    if (root != null)
                        root.Nodes.Add(node);
                    else
                        view.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Syncronize devices nodes
        /// </summary>
        /// <param name="devices"></param>
        /// <param name="view"></param>
        /// <returns></returns>
        public static bool SynchronizeDeviceNodes(List<IDevice> devices, TreeGridView view, bool showPreviewStreamsOnClient = false)
        {
            try
            {
                // A null device list returns false without logging. Any exception inside is logged
                // and also returns false.
                if (devices != null)
                {
                    var listDevices = new List<IDevice>();
                    // The list is copied under its own lock, so other code that locks the same
                    // list cannot change it while the view is walked.
                    lock (devices)
                        listDevices.AddRange(devices);

                    lock (view)
                    {
                        // After the loop, the first listDevices.Count positions hold device nodes
                        // in list order. Example: with view [B, A] and devices [A, B], at i=0 A is
                        // found at index 1, removed (view [B]) and inserted at 0 (view [A, B]); at
                        // i=1 B is already at index 1 and is left alone.
                        for (int i = 0; i < listDevices.Count; i++)
                        {
                            IDevice dev = listDevices[i];
                            // Nodes are matched to devices with == on the IDevice interface type,
                            // which compares references.
                            var nodes = view.Nodes.Where(node => node is TreeGridNodeDev && ((TreeGridNodeDev)node).Device == dev);
                            var node = nodes.FirstOrDefault() as TreeGridNodeDev;
                            if (node != null)
                            {
                                if (view.Nodes.IndexOf(node) != i) //Поменяли местами
                                    view.Nodes.Remove(node);
                                else
                                    node = null; // Остался на месте и не требует обработки
                            }
                            else
                            {
                                var root = new TreeGridNode();
                                AddNodeDevice(dev, root, view, showPreviewStreamsOnClient);
                                // If the built node is not a TreeGridNodeDev, node stays null and
                                // nothing is inserted for this device.
                                if (root.Nodes.Count > 0)
                                    node = root.Nodes[0] as TreeGridNodeDev;
                            }

                            if (node != null)
                                view.Nodes.Insert(i, node);
                        }
                        // Only device nodes whose device is no longer in the snapshot are removed,
                        // and nodes of other types are kept. The whole pass is skipped when the
                        // view has no more nodes than there are devices.
                        if (view.Nodes.Count > listDevices.Count)
                        {
                            // Removals are collected first so the collection is not changed while
                            // foreach walks it.
                            List<TreeGridNode> toRemove = new List<TreeGridNode>();
                            foreach (var node in view.Nodes)
                            {
                                var devNode = node as TreeGridNodeDev;
                                if (devNode != null)
                                {
                                    if (!listDevices.Contains(devNode.Device))
                                        toRemove.Add(node);
                                }
                            }
                            foreach (var node in toRemove)
                                view.Nodes.Remove(node);
                        }
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }
        /// <summary>
        /// Syncronize devices nodes
        /// </summary>
        /// <param name="devices"></param>
        /// <param name="root"></param>
        /// <returns></returns>
        public static bool SynchronizeDeviceNodes(List<IDevice> devices, TreeGridNode root, bool showPreviewStreamsOnClient = false)
        {
            // This uses the same algorithm as the view overload, applied to root's children. It
            // locks root.TreeGridView, so a root not attached to a view makes lock throw
            // ArgumentNullException, which is caught, logged and returned as false.
            try
            {
                if (devices != null && root != null)
                {
                    var listDevices = new List<IDevice>();
                    lock (devices)
                        listDevices.AddRange(devices);

                    lock (root.TreeGridView)
                    {
                        for (int i = 0; i < listDevices.Count; i++)
                        {
                            IDevice dev = listDevices[i];
                            var nodes = root.Nodes.Where(node => node is TreeGridNodeDev && ((TreeGridNodeDev)node).Device == dev);
                            var node = nodes.FirstOrDefault() as TreeGridNodeDev;
                            if (node != null)
                            {
                                if (root.Nodes.IndexOf(node) != i) //Поменяли местами
                                    root.Nodes.Remove(node);
                                else
                                    node = null; // Остался на месте и не требует обработки
                            }
                            else
                            {
                                var childRoot = new TreeGridNode();
                                // The new node is built under a temporary parent and then moved
                                // into root at index i, which keeps the children in device-list
                                // order.
                                AddNodeDevice(dev, childRoot, root.TreeGridView, showPreviewStreamsOnClient);
                                if (childRoot.Nodes.Count > 0)
                                    node = childRoot.Nodes[0] as TreeGridNodeDev;
                            }

                            if (node != null)
                                root.Nodes.Insert(i, node);
                        }
                        if (root.Nodes.Count > listDevices.Count)
                        {
                            List<TreeGridNode> toRemove = new List<TreeGridNode>();
                            foreach (var node in root.Nodes)
                            {
                                var devNode = node as TreeGridNodeDev;
                                if (devNode != null)
                                {
                                    if (!listDevices.Contains(devNode.Device))
                                        toRemove.Add(node);
                                }
                            }
                            foreach (var node in toRemove)
                                root.Nodes.Remove(node);
                        }
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }
    }
}
