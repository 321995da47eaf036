// Stands in for DevExpress (DevExpress.XtraEditors.GridLookUpEdit and RepositoryItemGridLookUpEdit): a
// lookup whose popup lists the data source rows in the visible columns of its grid View.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName => "GridLookUpEdit";
        protected override BaseEdit CreateEditorInstance() => new GridLookUpEdit();

        /// <summary>The view whose visible columns the popup shows.</summary>
        public GridView View { get; set; } = new GridView();

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemGridLookUpEdit s) View = s.View;
        }

        internal IList<LookUpColumnInfo> PopupColumns
        {
            get
            {
                var columns = View?.VisibleColumns.Select(c => new LookUpColumnInfo(c.FieldName, c.Caption, c.Width)).ToList()
                              ?? new List<LookUpColumnInfo>();
                if (columns.Count == 0) columns.Add(new LookUpColumnInfo(DisplayMember, DisplayMember, 100));
                return columns;
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class GridLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;

        /// <summary>
        /// The popup here is a plain list with header, grid lines and seven rows fixed, unlike
        /// DevExpress, whose popup hosts a grid control built on View.
        /// </summary>
        protected override PopupBaseForm CreatePopupForm() =>
            new PopupLookUpEditForm(this, Properties.PopupColumns, true, true, 7, null);
    }
}
