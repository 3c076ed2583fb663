/*
 * Lets the user drag a rectangle of tiles and, on release, turn it into floor with the left button
 * or clear it to empty with the right. OnMouseDown records the anchor tile and the mode,
 * OnMouseMove moves the far corner, and both clamp the corners away from the grid edge. OnPaint
 * outlines the pending rectangle in blue or red. OnMouseUp sorts the corners, writes the tiles,
 * recomputes walls in and around the rectangle, records a history entry and returns to idle; Abort
 * returns to idle without editing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BanishedLevelEditor.Tiles;

namespace BanishedLevelEditor.Operations {
    public class ExcavateOperation : Operation {
        /// <summary>
        /// None means no drag is in progress; OnPaint, OnMouseMove and getSortedPoints do nothing
        /// while it holds.
        /// </summary>
        private ExcavationState State { get; set; }
        private Point Start { get; set; }
        private Point End { get; set; }

        private enum ExcavationState {
            None,
            Excavating,
            FillingIn
        }
        
        public ExcavateOperation(Editor editor) : base(editor) {
            State = ExcavationState.None;
        }

        public override void OnMouseDown(MouseEventArgs e) {
            Point pos = Editor.GetTileCoordAt(e.X, e.Y);
            // Only the upper bounds are checked here; a position past the left or top edge is
            // clamped by constrainPoints below.
            if (pos.X >= Editor.Tiles.Width || pos.Y >= Editor.Tiles.Height)
                return;
            
            if (e.Button == MouseButtons.Left)
                State = ExcavationState.Excavating;
            else if (e.Button == MouseButtons.Right)
                State = ExcavationState.FillingIn;
            
            // Other buttons leave Start, End and State unchanged.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                Start = End = pos;
            
            constrainPoints();
        }

        public override void OnMouseUp(MouseEventArgs e) {
            Tuple<Point, Point> points = getSortedPoints();
            if (points == null)
                return;
            
            if (State == ExcavationState.Excavating)
                Excavate(points.Item1, points.Item2);
            else if (State == ExcavationState.FillingIn)
                FillIn(points.Item1, points.Item2);
            else
                throw new Exception("Invalid state: 'ExcavationState.None'");
            
            // The entry is built from the grid after the tiles and walls have changed.
            History.Do(new HistoryState(TileGrid));
            
            State = ExcavationState.None;
        }

        public override void OnMouseMove(MouseEventArgs e) {
            if (State != ExcavationState.None) {
                Point oldPos = End;

                End = Editor.GetTileCoordAt(e.X, e.Y);

                // Repaints only when the far corner moves to a different tile, not on every pixel
                // of mouse movement.
                if (oldPos != End)
                    Editor.Invalidate();
                
                constrainPoints();
            }
        }

        public override void OnPaint(Graphics g) {
            if (State != ExcavationState.None) {
                Tuple<Point, Point> points = getSortedPoints();
                Point start = Editor.GetTileLoc(points.Item1.X, points.Item1.Y);
                // Width and height cover every tile from min to max inclusive, less one pixel;
                // with Start equal to End the outline is one tile across.
                Size size = new Size((points.Item2.X - points.Item1.X + 1) * Tile.Size - 1, (points.Item2.Y - points.Item1.Y + 1) * Tile.Size - 1);

                using (Pen pen = new Pen(State == ExcavationState.Excavating ? Brushes.Blue : Brushes.Red, 3.0f))
                    g.DrawRectangle(pen, new Rectangle(start, size));
            }
        }

        public override void Abort() {
            State = ExcavationState.None;
            Editor.Invalidate();
        }

        private void Excavate(Point start, Point end) {
            setTiles(start, end, Tile.Floor);
            calculateWalls(start, end);
        }

        private void FillIn(Point start, Point end) {
            setTiles(start, end, Tile.Empty);
            calculateWalls(start, end);
        }

        private void setTiles(Point start, Point end, Tile tile) {
            for (int i = start.X; i <= end.X; i++) {
                for (int j = start.Y; j <= end.Y; j++) {
                    TileGrid[i, j] = tile;
                }
            }
        }

        private void calculateWalls(Point start, Point end) {
            // Scans one tile beyond each side of the rectangle so neighbours whose surroundings
            // changed are recomputed too; floor tiles stay, every other tile takes the type
            // GetWallType gives.
            for (int i = start.X - 1; i <= end.X + 1; i++) {
                for (int j = start.Y - 1; j <= end.Y + 1; j++) {
                    if (TileGrid.IsFloor(i, j))
                        continue;

                    TileGrid[i, j] = TileGrid.GetWallType(i, j);
                }
            }
        }

        /// <summary>
        /// For Start (5,2) and End (3,7) this gives (3,2) and (5,7), the top-left and bottom-right
        /// corners.
        /// </summary>
        private Tuple<Point, Point> getSortedPoints() {
            if (State != ExcavationState.None) {
                int minX = Math.Min(Start.X, End.X);
                int maxX = Math.Max(Start.X, End.X);
                int minY = Math.Min(Start.Y, End.Y);
                int maxY = Math.Max(Start.Y, End.Y);
                return new Tuple<Point,Point>(new Point(minX, minY), new Point(maxX, maxY));
            }
            else
                return null;
        }

        private void constrainPoints() {
            if (State != ExcavationState.None) {
                int x1 = Start.X, y1 = Start.Y, x2 = End.X, y2 = End.Y;

                // Holding corners to 1 through Width-2 leaves a one-tile border, so the scan in
                // calculateWalls stays inside the grid; for width 10, x is held to 1..8 and the
                // scan reaches 0..9.
                constrain(ref x1, 1, TileGrid.Width - 2);
                constrain(ref y1, 1, TileGrid.Height - 2);
                constrain(ref x2, 1, TileGrid.Width - 2);
                constrain(ref y2, 1, TileGrid.Height - 2);

                Start = new Point(x1, y1);
                End = new Point(x2, y2);
            }
        }
        
        private void constrain(ref int value, int min, int max) {
            if (value < min)
                value = min;
            if (value > max)
                value = max;
        }
    }
}
