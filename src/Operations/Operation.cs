/*
 * Base for editor tools: each is given the editor it acts on, reads the editor's current grid
 * through TileGrid, and must handle mouse down, up and move, painting and aborting.
 */
using System.Drawing;
using System.Windows.Forms;
using BanishedLevelEditor.Tiles;

namespace BanishedLevelEditor.Operations {
    public abstract class Operation {
        public Editor Editor { get; set; }
        protected TileGrid TileGrid {
            get { return Editor.Tiles; }
        }

        public Operation(Editor editor) {
            Editor = editor;
        }

        public abstract void OnMouseDown(MouseEventArgs e);

        public abstract void OnMouseUp(MouseEventArgs e);

        public abstract void OnMouseMove(MouseEventArgs e);

        public abstract void OnPaint(Graphics g);

        public abstract void Abort();
    }
}
