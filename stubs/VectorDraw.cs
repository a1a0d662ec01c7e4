// Stand-in for the VectorDraw CAD objects that the plug-ins touch: a drawing document and a block
// insert with its attributes by tag. Nothing is drawn.
using System.Collections.Generic;

namespace VectorDraw.Professional.vdObjects
{
    public class vdDocument
    {
        public string FileName { get; set; }
    }

    public class vdBlock
    {
        public string Name { get; set; }
    }

    public class vdInsert
    {
        public vdBlock Block { get; set; }
        public Dictionary<string, string> Attributes { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Regenerates the insert from its attributes; the stand-in keeps no geometry.
        /// </summary>
        public void Update()
        {
        }

        /// <summary>
        /// Repaints the insert; the stand-in has no view to repaint.
        /// </summary>
        public void Invalidate()
        {
        }
    }
}
