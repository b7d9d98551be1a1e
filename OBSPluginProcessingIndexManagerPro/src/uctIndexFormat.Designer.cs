namespace OBSPluginProcessingIndexManagerPro
{
    partial class uctIndexFormat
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctIndexFormat));
            this.indexNameLabel = new System.Windows.Forms.Label();
            this.indexName = new System.Windows.Forms.TextBox();
            this.indexFormatLabel = new System.Windows.Forms.Label();
            this.indexFormat = new System.Windows.Forms.TextBox();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            this.editIndexButton = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // indexNameLabel
            // 
            resources.ApplyResources(this.indexNameLabel, "indexNameLabel");
            this.indexNameLabel.Name = "indexNameLabel";
            // 
            // indexName
            // 
            this.indexName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.indexName, "indexName");
            this.indexName.Name = "indexName";
            this.indexName.ReadOnly = true;
            // 
            // indexFormatLabel
            // 
            resources.ApplyResources(this.indexFormatLabel, "indexFormatLabel");
            this.indexFormatLabel.Name = "indexFormatLabel";
            // 
            // indexFormat
            // 
            this.indexFormat.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.indexFormat, "indexFormat");
            this.indexFormat.Name = "indexFormat";
            this.indexFormat.ReadOnly = true;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            if (this.imgList.Images.Count == 0) this.imgList.Images.AddStrip(new System.Drawing.Bitmap(64, 16)); // Mono cannot store an image strip in resources: blank images.
            this.imgList.Images.SetKeyName(0, "btn-delete-hover-30-30.gif");
            this.imgList.Images.SetKeyName(1, "btn-delete-Off-30-30.gif");
            this.imgList.Images.SetKeyName(2, "btn-select-hover-30-30.gif");
            this.imgList.Images.SetKeyName(3, "btn-select-Off-30-30.gif");
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.BackgroundImage = global::OBSPluginProcessingIndexManagerPro.Resources.btn_delete_Off_30_30;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.ImageList = this.imgList;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete1_Click);
            this.btnDelete.MouseLeave += new System.EventHandler(this.btnDelete_MouseLeave);
            this.btnDelete.MouseHover += new System.EventHandler(this.btnDelete_MouseHover);
            // 
            // editIndexButton
            // 
            this.editIndexButton.BackColor = System.Drawing.Color.White;
            this.editIndexButton.BackgroundImage = global::OBSPluginProcessingIndexManagerPro.Resources.btn_select_Off_30_30;
            resources.ApplyResources(this.editIndexButton, "editIndexButton");
            this.editIndexButton.FlatAppearance.BorderSize = 0;
            this.editIndexButton.ForeColor = System.Drawing.Color.White;
            this.editIndexButton.ImageList = this.imgList;
            this.editIndexButton.Name = "editIndexButton";
            this.editIndexButton.UseVisualStyleBackColor = false;
            this.editIndexButton.Click += new System.EventHandler(this.button1_Click);
            this.editIndexButton.MouseLeave += new System.EventHandler(this.editIndexButton_MouseLeave);
            this.editIndexButton.MouseHover += new System.EventHandler(this.editIndexButton_MouseHover);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.White;
            this.btnDown.BackgroundImage = global::OBSPluginProcessingIndexManagerPro.Resources.btn_delete_Off_30_30;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.ForeColor = System.Drawing.Color.White;
            this.btnDown.ImageList = this.imgList;
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            this.btnDown.MouseLeave += new System.EventHandler(this.btnDown_MouseLeave);
            this.btnDown.MouseHover += new System.EventHandler(this.btnDown_MouseHover);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.White;
            this.btnUp.BackgroundImage = global::OBSPluginProcessingIndexManagerPro.Resources.btn_delete_Off_30_30;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.ForeColor = System.Drawing.Color.White;
            this.btnUp.ImageList = this.imgList;
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            this.btnUp.MouseLeave += new System.EventHandler(this.btnUp_MouseLeave);
            this.btnUp.MouseHover += new System.EventHandler(this.btnUp_MouseHover);
            // 
            // uctIndexFormat
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.editIndexButton);
            this.Controls.Add(this.indexFormat);
            this.Controls.Add(this.indexFormatLabel);
            this.Controls.Add(this.indexName);
            this.Controls.Add(this.indexNameLabel);
            this.Name = "uctIndexFormat";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label indexNameLabel;
        public System.Windows.Forms.TextBox indexName;
        public System.Windows.Forms.Label indexFormatLabel;
        public System.Windows.Forms.TextBox indexFormat;
        private System.Windows.Forms.Button editIndexButton;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
    }
}
