namespace GuardaQuelCAZZOkeVUOI
{
    partial class WEB
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ToolStripMenuItem precedenteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem successivoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scegliAManoToolStripMenuItem;
        public System.Windows.Forms.MenuStrip menuStrip1;
        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WEB));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.precedenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.successivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scegliAManoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 24);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(553, 240);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.precedenteToolStripMenuItem,
            this.successivoToolStripMenuItem,
            this.scegliAManoToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(553, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // precedenteToolStripMenuItem
            // 
            this.precedenteToolStripMenuItem.Image = global::GuardaQuelCAZZOkeVUOI.Properties.Resources.bottone_freccia_03;
            this.precedenteToolStripMenuItem.Name = "precedenteToolStripMenuItem";
            this.precedenteToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.precedenteToolStripMenuItem.Text = "Precedente";
            this.precedenteToolStripMenuItem.Click += new System.EventHandler(this.precedenteToolStripMenuItem_Click);
            // 
            // successivoToolStripMenuItem
            // 
            this.successivoToolStripMenuItem.Image = global::GuardaQuelCAZZOkeVUOI.Properties.Resources.bottone_freccia_01;
            this.successivoToolStripMenuItem.Name = "successivoToolStripMenuItem";
            this.successivoToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.successivoToolStripMenuItem.Text = "Successivo";
            this.successivoToolStripMenuItem.Click += new System.EventHandler(this.successivoToolStripMenuItem_Click);
            // 
            // scegliAManoToolStripMenuItem
            // 
            this.scegliAManoToolStripMenuItem.Image = global::GuardaQuelCAZZOkeVUOI.Properties.Resources.lista_spesa;
            this.scegliAManoToolStripMenuItem.Name = "scegliAManoToolStripMenuItem";
            this.scegliAManoToolStripMenuItem.Size = new System.Drawing.Size(100, 20);
            this.scegliAManoToolStripMenuItem.Text = "Scegli a mano";
            this.scegliAManoToolStripMenuItem.Click += new System.EventHandler(this.scegliAManoToolStripMenuItem_Click);
            // 
            // WEB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 264);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "WEB";
            this.Text = "WEB";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.WEB_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
