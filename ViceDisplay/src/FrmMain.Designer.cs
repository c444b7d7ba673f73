namespace ViceDisplay
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.plWeight = new System.Windows.Forms.Panel();
            this.lblWeight = new System.Windows.Forms.Label();
            this.plLeft = new System.Windows.Forms.Panel();
            this.dgvItems = new ViceDisplay.MyDataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.plTotal = new ViceDisplay.MyPanel();
            this.plTop = new System.Windows.Forms.Panel();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picPlay = new System.Windows.Forms.PictureBox();
            this.lblAdvert = new System.Windows.Forms.Label();
            this.tmrPlay = new System.Windows.Forms.Timer(this.components);
            this.tmrIpc = new System.Windows.Forms.Timer(this.components);
            this.tmrProcess = new System.Windows.Forms.Timer(this.components);
            this.plWeight.SuspendLayout();
            this.plLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.plTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).BeginInit();
            this.SuspendLayout();
            // 
            // plWeight
            // 
            this.plWeight.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
            this.plWeight.Controls.Add(this.lblWeight);
            this.plWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.plWeight.Name = "plWeight";
            this.plWeight.Visible = false;
            // 
            // lblWeight
            // 
            this.lblWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWeight.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plLeft
            // 
            this.plLeft.Controls.Add(this.dgvItems);
            this.plLeft.Controls.Add(this.picQRCode);
            this.plLeft.Controls.Add(this.plTotal);
            this.plLeft.Controls.Add(this.plTop);
            this.plLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.plLeft.Name = "plLeft";
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.AllowUserToResizeRows = false;
            this.dgvItems.BackgroundColor = System.Drawing.Color.White;
            this.dgvItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItems.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvItems.ColumnHeadersVisible = false;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem});
            this.dgvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.OverrideCellPaintingFlag = true;
            this.dgvItems.ReadOnly = true;
            this.dgvItems.RowHeadersVisible = false;
            this.dgvItems.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItems.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvItems_CellPainting);
            // 
            // colItem
            // 
            this.colItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colItem.Name = "colItem";
            // 
            // picQRCode
            // 
            this.picQRCode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picQRCode.Height = 160;
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picQRCode.Visible = false;
            // 
            // plTotal
            // 
            this.plTotal.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.plTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plTotal.Name = "plTotal";
            this.plTotal.Paint += new System.Windows.Forms.PaintEventHandler(this.plTotal_Paint);
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.lblWelcome);
            this.plTop.Controls.Add(this.picLogo);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Height = 110;
            this.plTop.Name = "plTop";
            // 
            // lblWelcome
            // 
            this.lblWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWelcome.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picLogo
            // 
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.picLogo.Height = 60;
            this.picLogo.Name = "picLogo";
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.Visible = false;
            // 
            // picPlay
            // 
            this.picPlay.BackColor = System.Drawing.Color.Black;
            this.picPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPlay.Name = "picPlay";
            this.picPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lblAdvert
            // 
            this.lblAdvert.BackColor = System.Drawing.Color.FromArgb(42, 44, 46);
            this.lblAdvert.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAdvert.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAdvert.ForeColor = System.Drawing.Color.White;
            this.lblAdvert.Height = 50;
            this.lblAdvert.Name = "lblAdvert";
            this.lblAdvert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrPlay
            // 
            this.tmrPlay.Tick += new System.EventHandler(this.tmrPlay_Tick);
            // 
            // tmrIpc
            // 
            this.tmrIpc.Interval = 200;
            this.tmrIpc.Tick += new System.EventHandler(this.tmrIpc_Tick);
            // 
            // tmrProcess
            // 
            this.tmrProcess.Interval = 1000;
            this.tmrProcess.Tick += new System.EventHandler(this.tmrProcess_Tick);
            // 
            // FrmMain
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picPlay);
            this.Controls.Add(this.lblAdvert);
            this.Controls.Add(this.plLeft);
            this.Controls.Add(this.plWeight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ViceDisplay";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.plWeight.ResumeLayout(false);
            this.plLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.plTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel plWeight;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Panel plLeft;
        private ViceDisplay.MyDataGridView dgvItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.PictureBox picQRCode;
        private ViceDisplay.MyPanel plTotal;
        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.PictureBox picPlay;
        private System.Windows.Forms.Label lblAdvert;
        private System.Windows.Forms.Timer tmrPlay;
        private System.Windows.Forms.Timer tmrIpc;
        private System.Windows.Forms.Timer tmrProcess;
    }
}
