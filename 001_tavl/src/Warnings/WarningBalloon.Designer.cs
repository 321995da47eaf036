using System.ComponentModel;
using System.Windows.Forms;

namespace tavl.Warnings
{
    partial class WarningBalloon
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WarningBalloon));
            groupBox1 = new GroupBox();
            descriptionLabel = new Label();
            messageTextBox = new TextBox();
            backLinkLabel = new LinkLabel();
            nextLinkLabel = new LinkLabel();
            topLabel = new Label();
            bottomLabel = new Label();
            firstLinkLabel = new LinkLabel();
            lastLinkLabel = new LinkLabel();
            mainTableLayoutPanel = new TableLayoutPanel();
            groupBox1.SuspendLayout();
            mainTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            mainTableLayoutPanel.SetColumnSpan(groupBox1, 5);
            groupBox1.Controls.Add(descriptionLabel);
            groupBox1.Controls.Add(messageTextBox);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(descriptionLabel, "descriptionLabel");
            descriptionLabel.Name = "descriptionLabel";
            // 
            // messageTextBox
            // 
            resources.ApplyResources(messageTextBox, "messageTextBox");
            messageTextBox.Name = "messageTextBox";
            messageTextBox.ReadOnly = true;
            // 
            // backLinkLabel
            // 
            resources.ApplyResources(backLinkLabel, "backLinkLabel");
            backLinkLabel.Name = "backLinkLabel";
            backLinkLabel.TabStop = true;
            backLinkLabel.LinkClicked += backLinkLabel_LinkClicked;
            // 
            // nextLinkLabel
            // 
            resources.ApplyResources(nextLinkLabel, "nextLinkLabel");
            nextLinkLabel.Name = "nextLinkLabel";
            nextLinkLabel.TabStop = true;
            nextLinkLabel.LinkClicked += nextLinkLabel_LinkClicked;
            // 
            // topLabel
            // 
            resources.ApplyResources(topLabel, "topLabel");
            mainTableLayoutPanel.SetColumnSpan(topLabel, 5);
            topLabel.Name = "topLabel";
            // 
            // bottomLabel
            // 
            resources.ApplyResources(bottomLabel, "bottomLabel");
            bottomLabel.Name = "bottomLabel";
            // 
            // firstLinkLabel
            // 
            resources.ApplyResources(firstLinkLabel, "firstLinkLabel");
            firstLinkLabel.Name = "firstLinkLabel";
            firstLinkLabel.TabStop = true;
            firstLinkLabel.LinkClicked += firstLinkLabel_LinkClicked;
            // 
            // lastLinkLabel
            // 
            resources.ApplyResources(lastLinkLabel, "lastLinkLabel");
            lastLinkLabel.Name = "lastLinkLabel";
            lastLinkLabel.TabStop = true;
            lastLinkLabel.LinkClicked += lastLinkLabel_LinkClicked;
            // 
            // mainTableLayoutPanel
            // 
            resources.ApplyResources(mainTableLayoutPanel, "mainTableLayoutPanel");
            mainTableLayoutPanel.Controls.Add(topLabel, 0, 0);
            mainTableLayoutPanel.Controls.Add(groupBox1, 0, 1);
            mainTableLayoutPanel.Controls.Add(lastLinkLabel, 4, 2);
            mainTableLayoutPanel.Controls.Add(firstLinkLabel, 0, 2);
            mainTableLayoutPanel.Controls.Add(nextLinkLabel, 3, 2);
            mainTableLayoutPanel.Controls.Add(bottomLabel, 2, 2);
            mainTableLayoutPanel.Controls.Add(backLinkLabel, 1, 2);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            // 
            // WarningBalloon
            // 
            AnchorMargin = 30;
            AnchorOffsetBase = 0;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mainTableLayoutPanel);
            Name = "WarningBalloon";
            Opacity = 0.97;
            Shadow = false;
            ShowIcon = false;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            mainTableLayoutPanel.ResumeLayout(false);
            mainTableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }

        private GroupBox groupBox1;
        private TextBox messageTextBox;
        private LinkLabel backLinkLabel;
        private LinkLabel nextLinkLabel;
        private Label topLabel;
        private Label bottomLabel;
        private Label descriptionLabel;
        private LinkLabel firstLinkLabel;
        private LinkLabel lastLinkLabel;
        private TableLayoutPanel mainTableLayoutPanel;
    }
}
