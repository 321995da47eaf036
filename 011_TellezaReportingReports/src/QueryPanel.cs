/*
 * Provides a query panel with no controls of its own. It applies only its localized resources, and
 * by clearing requireData it marks itself as not needing query data.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace Telleza.Reporting.Reports
{
    public class QueryPanel:QueryPanelBase
    {
        private System.ComponentModel.IContainer components = null;

        public QueryPanel()
        {
            
            InitializeComponent();
            this.requireData = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanel));
            this.SuspendLayout();
            // 
            // QueryPanel
            // 
            this.Name = "QueryPanel";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
