namespace OBSPluginProcessingIndexManagerPro
{
    partial class uctPictureView
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctPictureView));
            this.cCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cPaste = new System.Windows.Forms.ToolStripMenuItem();
            this._notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelForm = new System.Windows.Forms.Panel();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.imagePreview = new ImagePreview();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panelLeftRight = new System.Windows.Forms.Panel();
            this.tabelLayoutLeft = new System.Windows.Forms.TableLayoutPanel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelForm.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.panelLeftRight.SuspendLayout();
            this.tabelLayoutLeft.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // cCopy
            // 
            this.cCopy.Name = "cCopy";
            resources.ApplyResources(this.cCopy, "cCopy");
            this.cCopy.Click += new System.EventHandler(this.cCopy_Click);
            // 
            // cPaste
            // 
            this.cPaste.Name = "cPaste";
            resources.ApplyResources(this.cPaste, "cPaste");
            this.cPaste.Click += new System.EventHandler(this.cPaste_Click);
            // 
            // _notifyIcon
            // 
            resources.ApplyResources(this._notifyIcon, "_notifyIcon");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelForm, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panelForm
            // 
            this.panelForm.BackColor = System.Drawing.Color.White;
            this.panelForm.Controls.Add(this.panelMiddle);
            this.panelForm.Controls.Add(this.panelLeftRight);
            resources.ApplyResources(this.panelForm, "panelForm");
            this.panelForm.Name = "panelForm";
            // 
            // panelMiddle
            // 
            resources.ApplyResources(this.panelMiddle, "panelMiddle");
            this.panelMiddle.Controls.Add(this.imagePreview);
            this.panelMiddle.Controls.Add(this.richTextBox1);
            this.panelMiddle.Name = "panelMiddle";
            // 
            // imagePreview
            // 
            resources.ApplyResources(this.imagePreview, "imagePreview");
            this.imagePreview.BackColor = System.Drawing.Color.White;
            this.imagePreview.DocumentToDisplay = null;
            this.imagePreview.IsDocumentClosed = false;
            this.imagePreview.Name = "imagePreview";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            // 
            // panelLeftRight
            // 
            this.panelLeftRight.Controls.Add(this.tabelLayoutLeft);
            this.panelLeftRight.Controls.Add(this.panelRight);
            resources.ApplyResources(this.panelLeftRight, "panelLeftRight");
            this.panelLeftRight.Name = "panelLeftRight";
            // 
            // tabelLayoutLeft
            // 
            resources.ApplyResources(this.tabelLayoutLeft, "tabelLayoutLeft");
            this.tabelLayoutLeft.Controls.Add(this.panelLeft, 0, 0);
            this.tabelLayoutLeft.Name = "tabelLayoutLeft";
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Name = "panelLeft";
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.btnDelete);
            this.panelRight.Controls.Add(this.btnNext);
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.Name = "panelRight";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDelete.BackgroundImage = Resources.btn_vista_del_Off_130_30;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.MouseLeave += new System.EventHandler(this.btnDelete_MouseLeave);
            this.btnDelete.MouseHover += new System.EventHandler(this.btnDelete_MouseHover);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNext.BackgroundImage = Resources.btn_vista_ok_Off_130_30;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.MouseLeave += new System.EventHandler(this.btnNext_MouseLeave);
            this.btnNext.MouseHover += new System.EventHandler(this.btnNext_MouseHover);
            // 
            // uctPictureView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "uctPictureView";
            this.Load += new System.EventHandler(this.uctPictureView_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelForm.ResumeLayout(false);
            this.panelMiddle.ResumeLayout(false);
            this.panelLeftRight.ResumeLayout(false);
            this.tabelLayoutLeft.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ToolStripMenuItem cCopy;
        public System.Windows.Forms.ToolStripMenuItem cPaste;
        public System.Windows.Forms.ContextMenuStrip contextManagerIndex;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NotifyIcon _notifyIcon;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelForm;
        private System.Windows.Forms.Panel panelMiddle;
        private ImagePreview imagePreview;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Panel panelLeftRight;
        private System.Windows.Forms.TableLayoutPanel tabelLayoutLeft;
        public System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnNext;
    }
}
