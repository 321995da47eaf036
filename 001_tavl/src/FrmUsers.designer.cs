using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace tavl
{
    partial class FrmUsers : XtraForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ListView lvUsers;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colComment;
        private DevExpress.XtraEditors.SimpleButton btNew;
        private DevExpress.XtraEditors.SimpleButton btEdit;
        private DevExpress.XtraEditors.SimpleButton btDelete;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.ImageList imageListUsers;
        private System.Windows.Forms.ColumnHeader colRole;


        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(tavl.FrmUsers));
            this.lvUsers = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colRole = new System.Windows.Forms.ColumnHeader();
            this.colComment = new System.Windows.Forms.ColumnHeader();
            this.imageListUsers = new System.Windows.Forms.ImageList();
            this.btNew = new DevExpress.XtraEditors.SimpleButton();
            this.btEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lvUsers
            // 
            this.lvUsers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.lvUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                      this.colName,
                                                                                      this.colRole,
                                                                                      this.colComment});
            this.lvUsers.FullRowSelect = true;
            resources.ApplyResources(this.lvUsers, "lvUsers");
            this.lvUsers.MultiSelect = false;
            this.lvUsers.Name = "lvUsers";
            this.lvUsers.SmallImageList = this.imageListUsers;
            this.lvUsers.UseCompatibleStateImageBehavior = false;
            this.lvUsers.View = System.Windows.Forms.View.Details;
            this.lvUsers.SelectedIndexChanged += new System.EventHandler(this.lvUsers_SelectedIndexChanged);
            this.lvUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvUsers_KeyDown);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colRole
            // 
            resources.ApplyResources(this.colRole, "colRole");
            // 
            // colComment
            // 
            resources.ApplyResources(this.colComment, "colComment");
            // 
            // imageListUsers
            // 
            this.imageListUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListUsers.ImageStream")));
            this.imageListUsers.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListUsers.Images.SetKeyName(0, "useradminRed.ico");
            this.imageListUsers.Images.SetKeyName(1, "usersimple.ico");
            this.imageListUsers.Images.SetKeyName(2, "userSuperVisor.ico");
            // 
            // btNew
            // 
            resources.ApplyResources(this.btNew, "btNew");
            this.btNew.Name = "btNew";
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // btEdit
            // 
            resources.ApplyResources(this.btEdit, "btEdit");
            this.btEdit.Name = "btEdit";
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            resources.ApplyResources(this.btDelete, "btDelete");
            this.btDelete.Name = "btDelete";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmUsers
            // 
            this.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("FrmUsers.Appearance.ForeColor")));
            this.Appearance.Options.UseForeColor = true;
            this.CancelButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btNew);
            this.Controls.Add(this.lvUsers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUsers";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmUsers_Load);
            this.ResumeLayout(false);

        }
    }
}
