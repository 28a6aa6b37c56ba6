/*
 * Holds the child nodes of one tree-grid node. Each add, insert, remove and clear is applied both
 * to the private list and to the owning node through AddChildNode, InsertChildNode,
 * RemoveChildNode and ClearNodes, so the two views stay in step. Changes are announced through
 * CollectionModified, but not by every path: Add(TreeGridNode), RemoveAt and Clear do not raise it
 * themselves, while their non-generic IList versions do. The add, insert and remove paths lock on
 * the collection instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeCollection : IList<TreeGridNode>, IList
    {
        public event EventHandler CollectionModified;

        /// <summary>
        /// The node order as the collection sees it; the owning node gets the same change through
        /// its own child methods.
        /// </summary>
        internal List<TreeGridNode> _list;
        internal TreeGridNode _owner;

        internal TreeGridNodeCollection(TreeGridNode owner)
        {
            _owner = owner;
            _list = new List<TreeGridNode>();
        }

        #region IList<TreeNodeNew> Members

        public void Add(TreeGridNode item)
        {
            lock (this)
            {
                // A node whose NodeObject is not Visible is dropped without an error or an event,
                // so callers cannot assume the item was added.
                if ((item as TreeGridNodeQuasaren) != null)
                {
                    if (((TreeGridNodeQuasaren)item).NodeObject != null)
                    {
                        if (!((TreeGridNodeQuasaren)item).NodeObject.Visible)
                            return;
                    }
                }

                item._grid = _owner._grid;
                // This records HasChildren as it was before the add. The owner's row is only
                // invalidated when the owner had no children until now and is placed in a grid.
                bool wasLeaf = _owner.HasChildren;
                item._owner = this;
                _list.Add(item);

                _owner.AddChildNode(item);
                if (!wasLeaf && _owner.IsSited)
                {
                    _owner._grid.InvalidateRow(_owner.RowIndex);
                }
            }
        }

        public TreeGridNode Add(string text)
        {
            TreeGridNode item = new TreeGridNode();
            Add(item);
			item.Cells[0].Value = text;
            return item;
        }

        public TreeGridNode Add(params object[] values)
        {
            TreeGridNode node = new TreeGridNode();
            Add(node);
            int i = 0;
            // This check runs after the node has already been added, so with 3 cells and 4 values
            // the exception is thrown while the new node stays in the collection.
            if (values.Length > node.Cells.Count)
                throw new ArgumentOutOfRangeException("values");
            foreach (object v in values)
            {
                node.Cells[i].Value = v;
                i++;
            }
            return node;
        }

        public void Insert(int index, TreeGridNode item)
        {
            lock (this)
            {
                item._grid = _owner._grid;
                item._owner = this;
                // An index above Count is clamped to Count - 1 and a negative one to 0. For
                // example, with Count 3, index 5 becomes 2, which inserts before the last node.
                if (index > _list.Count)
                {
                    index = _list.Count - 1;
                }
                if (index < 0)
                    index = 0;
                _list.Insert(index, item);
                // After the insert, every node's Index is set to -1 before the owner places the
                // child.
                foreach (TreeGridNode n in _list)
                    n.Index = -1;
                _owner.InsertChildNode(index, item);
            }

            // The event is raised after the lock is released.
            OnCollectionModified(new EventArgs());
        }

        public bool Remove(TreeGridNode item)
        {
            lock (this)
            {
                // The owner lets go of the node before the node's grid link is cleared and the
                // node leaves the list. The result is false when the item was not in the list.
                _owner.RemoveChildNode(item);
                item._grid = null;
                bool result = _list.Remove(item);

                OnCollectionModified(new EventArgs());
                return result;
            }
        }

        public void RemoveAt(int index)
        {
            // This does not lock and does not raise CollectionModified; an invalid index throws
            // from the list before the owner is changed.
            TreeGridNode item = _list[index];

            _owner.RemoveChildNode(item);
            item._grid = null;
            _list.RemoveAt(index);
        }

        public void Clear()
        {
            try
            {
                // Any exception from clearing is ignored, so a failure in ClearNodes can also
                // leave _list unchanged.
                _owner.ClearNodes();
                _list.Clear();
            }
            catch (Exception)
            {
            }
        }

        public int IndexOf(TreeGridNode item)
        {
            return _list.IndexOf(item);
        }

        public TreeGridNode this[int index]
        {
            get
            {
                // An empty collection throws "Empty list" for every index. Otherwise List's own
                // range check applies.
                if (_list.Count != 0)
                {
                    return _list[index];
                }

                throw new Exception("Empty list");
            }
            set
            {
                throw new System.Exception("The method or operation is not implemented.");
            }
        }

        public bool Contains(TreeGridNode item)
        {
            return _list.Contains(item);
        }

        public void CopyTo(TreeGridNode[] array, int arrayIndex)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion

        #region IList Members

        void IList.Remove(object value)
        {
            // Remove already raises CollectionModified, so removing through IList raises it twice.
            Remove(value as TreeGridNode);
            OnCollectionModified(new EventArgs());
        }



        int IList.Add(object value)
        {
            TreeGridNode item = value as TreeGridNode;
            Add(item);
            OnCollectionModified(new EventArgs());

            // Returns the node's Index as it is right after the add, including for a node that Add
            // skipped because it was not Visible.
            return item.Index;
        }

        void IList.RemoveAt(int index)
        {
            RemoveAt(index);
            OnCollectionModified(new EventArgs());
        }

        void IList.Clear()
        {
            Clear();
            OnCollectionModified(new EventArgs());
        }

        bool IList.IsReadOnly
        {
            get { return IsReadOnly; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        int IList.IndexOf(object item)
        {
            return IndexOf(item as TreeGridNode);
        }

        void IList.Insert(int index, object value)
        {
            // Insert raises CollectionModified itself, so this path does not raise it again.
            Insert(index, value as TreeGridNode);
        }

        #endregion

        #region ICollection Members

        int ICollection.Count
        {
            get { return Count; }
        }

        #endregion

        #region IList Members

        bool IList.Contains(object value)
        {
            return Contains(value as TreeGridNode);
        }

        #endregion

        #region ICollection Members


        void ICollection.CopyTo(Array array, int index)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IList Members

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion

        #region IEnumerable<TreeNodeNew> Members

        public IEnumerator<TreeGridNode> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region ICollection Members

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Returns null even though the collection locks on itself internally, so callers cannot
        /// share that lock through SyncRoot.
        /// </summary>
        object ICollection.SyncRoot
        {
            get { return null; }
        }

        /// <summary>
        /// Subscribers get this collection as the sender.
        /// </summary>
        protected virtual void OnCollectionModified(EventArgs e)
        {
            if (CollectionModified != null)
                CollectionModified(this, e);
        }

        #endregion
    }
}
