// Stands in for DevExpress (DevExpress.XtraEditors.PopupBaseEdit and the popup form): a button
// editor whose combo button, F4 or Alt+Down opens a borderless popup form below it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines DefaultButtonKind => ButtonPredefines.Combo;
        public override string EditorTypeName => "PopupBaseEdit";

        public RepositoryItemPopupBase() { AppearanceDropDown = NewAppearance(); }

        /// <summary>Colours and font of the popup's content.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceDropDown { get; }
        public Size PopupFormMinSize { get; set; }
        /// <summary>
        /// PopupBorderStyle is only stored in this stub. The popup always has no border and a
        /// one-pixel dark frame from its padding, whereas DevExpress draws the popup's border in
        /// the chosen style.
        /// </summary>
        public PopupBorderStyles PopupBorderStyle { get; set; }
        public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(Keys.F4);

        public event EventHandler Popup;
        public event ClosedEventHandler Closed;

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPopupBase source)
            {
                AppearanceDropDown.Assign(source.AppearanceDropDown);
                PopupFormMinSize = source.PopupFormMinSize; PopupBorderStyle = source.PopupBorderStyle; CloseUpKey = source.CloseUpKey;
                Popup += source.Popup; Closed += source.Closed;
            }
        }

        internal void RaisePopup(object sender, EventArgs e) => Popup?.Invoke(sender, e);
        internal void RaiseClosed(object sender, ClosedEventArgs e) => Closed?.Invoke(sender, e);
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The borderless window an editor opens below itself, sized by the grip at its lower right corner; it closes
    /// when it loses activation or on a mouse press outside it and its editor.</summary>
    public class PopupBaseForm : Form, IMessageFilter
    {
        public PopupBaseForm(PopupBaseEdit ownerEdit)
        {
            OwnerEdit = ownerEdit;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            KeyPreview = true;
            Padding = new Padding(1);
            BackColor = SystemColors.ControlDark;
            // the first child, so it stays above the content added later
            Controls.Add(new SizeGrip { Location = new Point(ClientSize.Width - 13, ClientSize.Height - 13) });
        }

        public PopupBaseEdit OwnerEdit { get; }
        protected override bool ShowWithoutActivation => false;

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (Visible) OwnerEdit.ClosePopup(PopupCloseMode.Normal);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) Application.AddMessageFilter(this); else Application.RemoveMessageFilter(this);
        }

        /// <summary>A mouse button pressed on a window of the program that is not the popup's (nor a popup opened from it) nor its
        /// editor's closes the popup (without a window manager the popup is not deactivated then).</summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207;
            if (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN && m.Msg != WM_MBUTTONDOWN) return false;
            var target = FromHandle(m.HWnd);
            for (var form = target?.FindForm(); form is PopupBaseForm inner; form = inner.OwnerEdit.FindForm())
                if (form == this) return false;
            if (target != null && target != OwnerEdit && !OwnerEdit.Contains(target)) OwnerEdit.ClosePopup(PopupCloseMode.Normal);
            return false;
        }

        /// <summary>Dragged, resizes the popup (no smaller than its editor's PopupFormMinSize).</summary>
        sealed class SizeGrip : Control
        {
            Point start;
            Size startSize;

            public SizeGrip()
            {
                Size = new Size(12, 12);
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                Cursor = Cursors.SizeNWSE;
                BackColor = SystemColors.Control;
            }

            protected override void OnPaint(PaintEventArgs e) => ControlPaint.DrawSizeGrip(e.Graphics, BackColor, ClientRectangle);

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                start = Cursor.Position;
                startSize = FindForm().Size;
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                if (e.Button != MouseButtons.Left || !(FindForm() is PopupBaseForm form)) return;
                var min = form.OwnerEdit.Properties.PopupFormMinSize;
                form.Size = new Size(Math.Max(Math.Max(min.Width, 2 * Width), startSize.Width + Cursor.Position.X - start.X),
                                     Math.Max(Math.Max(min.Height, 2 * Height), startSize.Height + Cursor.Position.Y - start.Y));
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Escape) { e.Handled = true; OwnerEdit.CancelPopup(); }
            else if (e.KeyCode == Keys.Enter) { e.Handled = true; OwnerEdit.ClosePopup(PopupCloseMode.Normal); }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public abstract class PopupBaseEdit : ButtonEdit, IPopupControl
    {
        PopupBaseForm popupForm;
        bool closing;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        /// <summary>The popup window while it is open.</summary>
        public Control PopupWindow => popupForm;
        public bool IsPopupOpen => popupForm != null && popupForm.Visible;

        public event EventHandler Popup;
        public event ClosedEventHandler Closed;

        /// <summary>The popup window with its content.</summary>
        protected abstract PopupBaseForm CreatePopupForm();
        /// <summary>The value the popup holds now (taken into EditValue when it closes accepting).</summary>
        protected virtual object GetPopupValue() => EditValue;

        /// <summary>
        /// Unlike DevExpress, this stub raises no QueryPopUp before opening, so handlers cannot
        /// cancel the popup. Only ReadOnly, Enabled and the handle can keep it shut.
        /// </summary>
        public virtual void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Enabled || !IsHandleCreated) return;
            popupForm = CreatePopupForm();
            var size = popupForm.Size;
            size = new Size(Math.Max(size.Width, Math.Max(Width, Properties.PopupFormMinSize.Width)),
                            Math.Max(size.Height, Properties.PopupFormMinSize.Height));
            popupForm.Size = size;
            var screenPoint = PointToScreen(new Point(0, Height));
            var area = Screen.FromControl(this).WorkingArea;
            if (screenPoint.Y + size.Height > area.Bottom) screenPoint.Y = PointToScreen(Point.Empty).Y - size.Height;
            if (screenPoint.X + size.Width > area.Right) screenPoint.X = Math.Max(area.Left, area.Right - size.Width);
            popupForm.Location = screenPoint;
            popupForm.Show(FindForm());
            popupForm.Activate();
            Properties.RaisePopup(this, EventArgs.Empty);
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public void ClosePopup() => ClosePopup(PopupCloseMode.Normal);
        public void CancelPopup() => ClosePopupCore(PopupCloseMode.Cancel, false);
        public void ClosePopup(PopupCloseMode mode) => ClosePopupCore(mode, true);

        /// <summary>
        /// Unlike DevExpress, this stub raises no QueryCloseUp or CloseUp before Closed. In
        /// DevExpress, handlers can stop the close or refuse or change the value. Here the value
        /// from GetPopupValue reaches EditValue whenever accept is true.
        /// </summary>
        void ClosePopupCore(PopupCloseMode mode, bool accept)
        {
            if (popupForm == null || closing) return;
            closing = true;
            try
            {
                var value = GetPopupValue();
                var form = popupForm;
                popupForm = null;
                form.Hide();
                if (accept) EditValue = value;
                var closed = new ClosedEventArgs(mode);
                Properties.RaiseClosed(this, closed);
                Closed?.Invoke(this, closed);
                OnPopupClosed(form);
                if (MaskBox.Visible && MaskBox.CanFocus) MaskBox.Focus();
            }
            finally { closing = false; }
        }

        /// <summary>Disposes the popup window once it is closed.</summary>
        protected virtual void OnPopupClosed(PopupBaseForm form) => form.Dispose();

        protected override void OnClickButton(ButtonPressedEventArgs e)
        {
            base.OnClickButton(e);
            if (e.Button.Kind == ButtonPredefines.Combo || e.Button.Kind == ButtonPredefines.DropDown)
            {
                if (IsPopupOpen) ClosePopup(PopupCloseMode.ButtonClick); else ShowPopup();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            var closeUp = Properties.CloseUpKey;
            if ((closeUp != null && closeUp.IsExist && e.KeyData == closeUp.Key) || e.KeyData == (Keys.Alt | Keys.Down))
            {
                e.Handled = true;
                if (IsPopupOpen) ClosePopup(PopupCloseMode.CloseUpKey); else ShowPopup();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popupForm != null) { popupForm.Dispose(); popupForm = null; }
            base.Dispose(disposing);
        }
    }
}
