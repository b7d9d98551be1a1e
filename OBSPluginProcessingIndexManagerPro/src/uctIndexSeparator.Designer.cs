using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DRADEZA;
using System.Drawing;
using OPI;

namespace OBSPluginProcessingIndexManagerPro
{
    partial class uctIndexSeparator
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctIndexSeparator));
            this.separator = new System.Windows.Forms.ComboBox();
            this.sepLabel2 = new System.Windows.Forms.Label();
            this.btnDelete1 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // separator
            // 
            this.separator.AccessibleDescription = null;
            this.separator.AccessibleName = null;
            resources.ApplyResources(this.separator, "separator");
            this.separator.BackColor = System.Drawing.Color.White;
            this.separator.BackgroundImage = null;
            this.separator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.separator.Font = null;
            this.separator.FormattingEnabled = true;
            this.separator.Items.AddRange(new object[] {
            resources.GetString("separator.Items"),
            resources.GetString("separator.Items1"),
            resources.GetString("separator.Items2")});
            this.separator.Name = "separator";
            this.toolTip1.SetToolTip(this.separator, resources.GetString("separator.ToolTip"));
            this.separator.SelectedIndexChanged += new System.EventHandler(this.Separator_SelectedIndexChanged);
            // 
            // sepLabel2
            // 
            this.sepLabel2.AccessibleDescription = null;
            this.sepLabel2.AccessibleName = null;
            resources.ApplyResources(this.sepLabel2, "sepLabel2");
            this.sepLabel2.BackColor = System.Drawing.Color.White;
            this.sepLabel2.Font = null;
            this.sepLabel2.Name = "sepLabel2";
            this.toolTip1.SetToolTip(this.sepLabel2, resources.GetString("sepLabel2.ToolTip"));
            // 
            // btnDelete1
            // 
            this.btnDelete1.AccessibleDescription = null;
            this.btnDelete1.AccessibleName = null;
            resources.ApplyResources(this.btnDelete1, "btnDelete1");
            this.btnDelete1.BackColor = System.Drawing.Color.White;
            this.btnDelete1.BackgroundImage = global::OBSPluginProcessingIndexManagerPro.Resources.btn_delete_Off_30_30;
            this.btnDelete1.FlatAppearance.BorderSize = 0;
            this.btnDelete1.ForeColor = System.Drawing.Color.White;
            this.btnDelete1.ImageList = this.imageList1;
            this.btnDelete1.Name = "btnDelete1";
            this.toolTip1.SetToolTip(this.btnDelete1, resources.GetString("btnDelete1.ToolTip"));
            this.btnDelete1.UseVisualStyleBackColor = false;
            this.btnDelete1.MouseLeave += new System.EventHandler(this.BtnDelete_MouseLeave);
            this.btnDelete1.Click += new System.EventHandler(this.BtnDelete_Click);
            this.btnDelete1.MouseHover += new System.EventHandler(this.BtnDelete_MouseHover);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            if (this.imageList1.Images.Count == 0) this.imageList1.Images.AddStrip(new System.Drawing.Bitmap(32, 16)); // Mono cannot store an image strip in resources: blank images.
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // uctIndexSeparator
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnDelete1);
            this.Controls.Add(this.separator);
            this.Controls.Add(this.sepLabel2);
            this.Name = "uctIndexSeparator";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal System.Windows.Forms.ComboBox separator;
        private System.Windows.Forms.Label sepLabel2;
        public int rangOfSeparator;
        private Button btnDelete1;
        private ToolTip toolTip1;
        private ImageList imageList1;
    }
}
