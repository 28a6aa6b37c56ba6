/*
 * Serializable location of an object as level, id and node, all plain integers with no range
 * checks. The shorter constructors chain to the full one and set omitted parts to 0.
 * ObjectLocation(2, 7) therefore gives level 2, id 7, node 0, and ToString prints "Level: 2, Id:
 * 7, Node: 0".
 */
using System;

namespace Quasaren.Common.Base
{
    [Serializable]
    public class ObjectLocation
    {
        int level;
        int id;
        int node;

        public ObjectLocation() : this(0, 0, 0)
        {
        }

        public ObjectLocation(int level, int id) : this(level, id, 0)
        {
        }

        public ObjectLocation(int level, int id, int node)
        {
            this.level = level;
            this.id = id;
            this.node = node;
        }

        public int Node
        {
            get
            {
                return node;
            }

            set
            {
                node = value;
            }
        }

        public int Level
        {
            get
            {
                return level;
            }

            set
            {
                level = value;
            }
        }

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public override string ToString()
        {
            return "Level: " + level.ToString() + ", Id: " + id.ToString() + ", Node: " + node.ToString();
        }
    }
}
