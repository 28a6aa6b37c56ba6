/*
 * Tree node made from a name alone, showing the Unknown image.
 */
using System;

namespace Quasaren.Forms.FenvaZa.Controls.Nodes
{
    public class NodeQuasarenRoot:NodeQuasaren
    {
        public NodeQuasarenRoot(String name)
            : base(name)
        {
            UpdateImage();
        }

    }
}
