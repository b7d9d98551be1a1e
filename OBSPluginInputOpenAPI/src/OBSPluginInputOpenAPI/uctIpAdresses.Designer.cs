namespace OBSPluginInputOpenAPI
{
    partial class uctIpAdresses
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
            this.gbxIpAdress = new System.Windows.Forms.GroupBox();
            this.cbxlistCartesReseaux = new System.Windows.Forms.CheckedListBox();
            this.gbxIpAdress.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxIpAdress
            // 
            this.gbxIpAdress.Controls.Add(this.cbxlistCartesReseaux);
            this.gbxIpAdress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxIpAdress.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.gbxIpAdress.ForeColor = System.Drawing.Color.Orange;
            this.gbxIpAdress.Location = new System.Drawing.Point(0, 0);
            this.gbxIpAdress.Name = "gbxIpAdress";
            this.gbxIpAdress.Size = new System.Drawing.Size(396, 131);
            this.gbxIpAdress.TabIndex = 9;
            this.gbxIpAdress.TabStop = false;
            this.gbxIpAdress.Text = "Sélection de l\'interface réseau";
            // 
            // cbxlistCartesReseaux
            // 
            this.cbxlistCartesReseaux.CheckOnClick = true;
            this.cbxlistCartesReseaux.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxlistCartesReseaux.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbxlistCartesReseaux.FormattingEnabled = true;
            this.cbxlistCartesReseaux.Location = new System.Drawing.Point(3, 19);
            this.cbxlistCartesReseaux.Name = "cbxlistCartesReseaux";
            this.cbxlistCartesReseaux.Size = new System.Drawing.Size(390, 106);
            this.cbxlistCartesReseaux.TabIndex = 1;
            this.cbxlistCartesReseaux.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cbxlistCartesReseaux_ItemCheck);
            // 
            // uctIpAdresses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gbxIpAdress);
            this.Name = "uctIpAdresses";
            this.Size = new System.Drawing.Size(396, 131);
            this.Load += new System.EventHandler(this.uctIpAdresses_Load);
            this.gbxIpAdress.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gbxIpAdress;
        public System.Windows.Forms.CheckedListBox cbxlistCartesReseaux;
    }
}
