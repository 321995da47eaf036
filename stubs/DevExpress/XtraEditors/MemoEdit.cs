// Stands in for DevExpress (DevExpress.XtraEditors.MemoEdit and RepositoryItemMemoEdit): a multi-line text editor.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// A multi-line editor built on the TextEdit mask box; its settings add only a scroll-bar
    /// choice, which ApplyProperties passes to that box and Assign copies.
    /// </summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical;

        public override string EditorTypeName => "MemoEdit";
        protected override BaseEdit CreateEditorInstance() => new MemoEdit();

        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnPropertiesChanged(); } }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemMemoEdit s)
            {
                scrollBars = s.scrollBars;
                OnPropertiesChanged();
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            Size = new System.Drawing.Size(100, 96);
            ApplyProperties();
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        public string[] Lines { get => MaskBox.Lines; set => Text = string.Join("\r\n", value ?? new string[0]); }
        public bool UseOptimizedRendering { get; set; }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (MaskBox == null || !MaskBox.Multiline) return;
            MaskBox.ScrollBars = Properties.ScrollBars;
            MaskBox.AcceptsReturn = true;
        }
    }
}
