/*
 * List box that raises DragBegin when the left button is held and the pointer leaves a small box
 * around the point where it was pressed; starting the actual drag-and-drop is left to the event's
 * handlers. A flag tracks whether a drag is over the control, so DragBegin is not raised while one
 * is.
 */
namespace Quasaren.Forms.NBase_GUI.Controls {
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class NListBox : ListBox {
        /// <summary>
        /// A 6 by 6 dead zone, recentred on every mouse press; movement inside it does not count as
        /// a drag gesture.
        /// </summary>
        protected System.Drawing.Rectangle rectStart = new Rectangle(0, 0, 6, 6);
        protected bool bDragging = false;

        public NListBox() {
        }

        //Evento de arrastar o formulário
        public event DragEventHandler DragBegin;

        public bool IsDraggingItem {
            get {
                return bDragging;
            }
        }

        //Funções do Drag
        protected override void OnDragEnter(DragEventArgs drgevent) {
            base.OnDragEnter(drgevent);
            // Set while a drag is over this control; cleared on leave, on drop, and each time the
            // drag source is asked whether to continue.
            this.bDragging = true;
        }

        protected override void OnDragLeave(EventArgs e) {
            base.OnDragLeave(e);
            this.bDragging = false;
        }

        protected override void OnDragDrop(DragEventArgs drgevent) {
            base.OnDragDrop(drgevent);
            this.bDragging = false;
        }

        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent) {
            base.OnQueryContinueDrag(qcdevent);
            this.bDragging = false;
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left && !bDragging) {
                // A press at (50,20) puts the box at x 47 to 52 and y 17 to 22, so moving to x=53
                // raises DragBegin. It is raised on every such move until a drag enters the
                // control.
                if (!rectStart.Contains(e.Location)) {
                    // The arguments carry no data and allow all effects; they only signal that the
                    // gesture happened.
                    OnDragBegin(new DragEventArgs(null, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            rectStart.Location = new Point(e.X - (rectStart.Width / 2), e.Y - (rectStart.Height / 2));
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
        }

        protected virtual void OnDragBegin(DragEventArgs e) {
            if (DragBegin != null) DragBegin(this, e);
        }
    }
}
