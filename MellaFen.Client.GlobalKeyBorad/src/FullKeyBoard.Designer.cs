namespace MellaFen.Client.GlobalKeyBorad
{
    partial class FullKeyBoard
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.btn3 = new SISS.ExControls.ButtonForPos();
            this.btn0 = new SISS.ExControls.ButtonForPos();
            this.btn2 = new SISS.ExControls.ButtonForPos();
            this.X = new SISS.ExControls.ButtonForPos();
            this.btn1 = new SISS.ExControls.ButtonForPos();
            this.Enter = new SISS.ExControls.ButtonForPos();
            this.btnClose = new SISS.ExControls.ButtonForPos();
            this.M = new SISS.ExControls.ButtonForPos();
            this.btn6 = new SISS.ExControls.ButtonForPos();
            this.N = new SISS.ExControls.ButtonForPos();
            this.GreaterThan = new SISS.ExControls.ButtonForPos();
            this.B = new SISS.ExControls.ButtonForPos();
            this.Z = new SISS.ExControls.ButtonForPos();
            this.V = new SISS.ExControls.ButtonForPos();
            this.C = new SISS.ExControls.ButtonForPos();
            this.btn5 = new SISS.ExControls.ButtonForPos();
            this.K = new SISS.ExControls.ButtonForPos();
            this.btn4 = new SISS.ExControls.ButtonForPos();
            this.J = new SISS.ExControls.ButtonForPos();
            this.CapsLock = new SISS.ExControls.ButtonForPos();
            this.H = new SISS.ExControls.ButtonForPos();
            this.btn9 = new SISS.ExControls.ButtonForPos();
            this.L = new SISS.ExControls.ButtonForPos();
            this.Backspace = new SISS.ExControls.ButtonForPos();
            this.btn8 = new SISS.ExControls.ButtonForPos();
            this.P = new SISS.ExControls.ButtonForPos();
            this.G = new SISS.ExControls.ButtonForPos();
            this.D = new SISS.ExControls.ButtonForPos();
            this.F = new SISS.ExControls.ButtonForPos();
            this.S = new SISS.ExControls.ButtonForPos();
            this.btn7 = new SISS.ExControls.ButtonForPos();
            this.A = new SISS.ExControls.ButtonForPos();
            this.O = new SISS.ExControls.ButtonForPos();
            this.I = new SISS.ExControls.ButtonForPos();
            this.U = new SISS.ExControls.ButtonForPos();
            this.Y = new SISS.ExControls.ButtonForPos();
            this.T = new SISS.ExControls.ButtonForPos();
            this.R = new SISS.ExControls.ButtonForPos();
            this.E = new SISS.ExControls.ButtonForPos();
            this.W = new SISS.ExControls.ButtonForPos();
            this.Q = new SISS.ExControls.ButtonForPos();
            ((System.ComponentModel.ISupportInitialize)(this.btn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Enter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.N)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GreaterThan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.V)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.K)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.J)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CapsLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Backspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.F)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.S)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.O)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.I)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.U)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.E)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.W)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Q)).BeginInit();
            this.SuspendLayout();
            // 
            // btn3
            // 
            this.btn3.BackColor = System.Drawing.Color.Transparent;
            this.btn3.BaseColor = System.Drawing.Color.Transparent;
            this.btn3.BeginColor = System.Drawing.Color.Transparent;
            this.btn3.BorderColor = System.Drawing.Color.Transparent;
            this.btn3.DirectionColor = System.Drawing.Color.Transparent;
            this.btn3.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.btn3.DirectionWidth = 0;
            this.btn3.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.btn3.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btn3.HoverColor = System.Drawing.Color.White;
            this.btn3.IsDirection = false;
            this.btn3.IsDirectionFill = true;
            this.btn3.IsDrawBorder = false;
            this.btn3.IsGrass = false;
            this.btn3.Location = new System.Drawing.Point(868, 210);
            this.btn3.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn3.MyForeColor = System.Drawing.Color.White;
            this.btn3.MyText = "3";
            this.btn3.Name = "btn3";
            this.btn3.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.btn3.Radius = 25;
            this.btn3.Size = new System.Drawing.Size(63, 94);
            this.btn3.TabIndex = 3;
            this.btn3.TabStop = false;
            this.btn3.Tag = "number";
            // 
            // btn0
            // 
            this.btn0.BackColor = System.Drawing.Color.Transparent;
            this.btn0.BaseColor = System.Drawing.Color.Transparent;
            this.btn0.BeginColor = System.Drawing.Color.Transparent;
            this.btn0.BorderColor = System.Drawing.Color.Transparent;
            this.btn0.DirectionColor = System.Drawing.Color.Transparent;
            this.btn0.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.btn0.DirectionWidth = 0;
            this.btn0.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.btn0.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btn0.HoverColor = System.Drawing.Color.White;
            this.btn0.IsDirection = false;
            this.btn0.IsDirectionFill = true;
            this.btn0.IsDrawBorder = false;
            this.btn0.IsGrass = false;
            this.btn0.Location = new System.Drawing.Point(679, 210);
            this.btn0.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn0.MyForeColor = System.Drawing.Color.White;
            this.btn0.MyText = "0";
            this.btn0.Name = "btn0";
            this.btn0.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.btn0.Radius = 25;
            this.btn0.Size = new System.Drawing.Size(63, 94);
            this.btn0.TabIndex = 7;
            this.btn0.TabStop = false;
            this.btn0.Tag = "number";
            // 
            // btn2
            // 
            this.btn2.BackColor = System.Drawing.Color.Transparent;
            this.btn2.BaseColor = System.Drawing.Color.Transparent;
            this.btn2.BeginColor = System.Drawing.Color.Transparent;
            this.btn2.BorderColor = System.Drawing.Color.Transparent;
            this.btn2.DirectionColor = System.Drawing.Color.Transparent;
            this.btn2.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.btn2.DirectionWidth = 0;
            this.btn2.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.btn2.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btn2.HoverColor = System.Drawing.Color.White;
            this.btn2.IsDirection = false;
            this.btn2.IsDirectionFill = true;
            this.btn2.IsDrawBorder = false;
            this.btn2.IsGrass = false;
            this.btn2.Location = new System.Drawing.Point(805, 210);
            this.btn2.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn2.MyForeColor = System.Drawing.Color.White;
            this.btn2.MyText = "2";
            this.btn2.Name = "btn2";
            this.btn2.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.btn2.Radius = 25;
            this.btn2.Size = new System.Drawing.Size(63, 94);
            this.btn2.TabIndex = 2;
            this.btn2.TabStop = false;
            this.btn2.Tag = "number";
            // 
            // X
            // 
            this.X.BackColor = System.Drawing.Color.Transparent;
            this.X.BaseColor = System.Drawing.Color.Transparent;
            this.X.BeginColor = System.Drawing.Color.Transparent;
            this.X.BorderColor = System.Drawing.Color.Transparent;
            this.X.DirectionColor = System.Drawing.Color.Transparent;
            this.X.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.X.DirectionWidth = 0;
            this.X.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.X.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.X.HoverColor = System.Drawing.Color.White;
            this.X.IsDirection = false;
            this.X.IsDirectionFill = true;
            this.X.IsDrawBorder = false;
            this.X.IsGrass = false;
            this.X.Location = new System.Drawing.Point(175, 210);
            this.X.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.X.MyForeColor = System.Drawing.Color.White;
            this.X.MyText = "x";
            this.X.Name = "X";
            this.X.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.X.Radius = 25;
            this.X.Size = new System.Drawing.Size(63, 94);
            this.X.TabIndex = 5;
            this.X.TabStop = false;
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.Transparent;
            this.btn1.BaseColor = System.Drawing.Color.Transparent;
            this.btn1.BeginColor = System.Drawing.Color.Transparent;
            this.btn1.BorderColor = System.Drawing.Color.Transparent;
            this.btn1.DirectionColor = System.Drawing.Color.Transparent;
            this.btn1.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.btn1.DirectionWidth = 0;
            this.btn1.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.btn1.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btn1.HoverColor = System.Drawing.Color.White;
            this.btn1.IsDirection = false;
            this.btn1.IsDirectionFill = true;
            this.btn1.IsDrawBorder = false;
            this.btn1.IsGrass = false;
            this.btn1.Location = new System.Drawing.Point(742, 210);
            this.btn1.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn1.MyForeColor = System.Drawing.Color.White;
            this.btn1.MyText = "1";
            this.btn1.Name = "btn1";
            this.btn1.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.btn1.Radius = 25;
            this.btn1.Size = new System.Drawing.Size(63, 94);
            this.btn1.TabIndex = 1;
            this.btn1.TabStop = false;
            this.btn1.Tag = "number";
            // 
            // Enter
            // 
            this.Enter.BackColor = System.Drawing.Color.Transparent;
            this.Enter.BackgroundImage = global::MellaFen.Client.GlobalKeyBorad.Properties.Resources.btnEnter_;
            this.Enter.BaseColor = System.Drawing.Color.Transparent;
            this.Enter.BeginColor = System.Drawing.Color.Transparent;
            this.Enter.BorderColor = System.Drawing.Color.Transparent;
            this.Enter.DirectionColor = System.Drawing.Color.Transparent;
            this.Enter.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.Enter.DirectionWidth = 0;
            this.Enter.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.Enter.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.Enter.HoverColor = System.Drawing.Color.White;
            this.Enter.IsDirection = false;
            this.Enter.IsDirectionFill = true;
            this.Enter.IsDrawBorder = false;
            this.Enter.IsGrass = false;
            this.Enter.Location = new System.Drawing.Point(553, 210);
            this.Enter.MyFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Enter.MyForeColor = System.Drawing.Color.White;
            this.Enter.MyText = "确定";
            this.Enter.Name = "Enter";
            this.Enter.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.Enter.Radius = 25;
            this.Enter.Size = new System.Drawing.Size(126, 94);
            this.Enter.TabIndex = 8;
            this.Enter.TabStop = false;
            this.Enter.Tag = "Font";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::MellaFen.Client.GlobalKeyBorad.Properties.Resources.btnDown_;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.BaseColor = System.Drawing.Color.Transparent;
            this.btnClose.BeginColor = System.Drawing.Color.Transparent;
            this.btnClose.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.DirectionColor = System.Drawing.Color.Transparent;
            this.btnClose.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.btnClose.DirectionWidth = 0;
            this.btnClose.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btnClose.HoverColor = System.Drawing.Color.White;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.IsDirection = false;
            this.btnClose.IsDirectionFill = true;
            this.btnClose.IsDrawBorder = false;
            this.btnClose.IsGrass = false;
            this.btnClose.Location = new System.Drawing.Point(30, 210);
            this.btnClose.MyFont = new System.Drawing.Font("微软雅黑", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.MyForeColor = System.Drawing.Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.btnClose.Radius = 25;
            this.btnClose.Size = new System.Drawing.Size(82, 94);
            this.btnClose.TabIndex = 2;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // M
            // 
            this.M.BackColor = System.Drawing.Color.Transparent;
            this.M.BaseColor = System.Drawing.Color.Transparent;
            this.M.BeginColor = System.Drawing.Color.Transparent;
            this.M.BorderColor = System.Drawing.Color.Transparent;
            this.M.DirectionColor = System.Drawing.Color.Transparent;
            this.M.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.M.DirectionWidth = 0;
            this.M.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.M.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.M.HoverColor = System.Drawing.Color.White;
            this.M.IsDirection = false;
            this.M.IsDirectionFill = true;
            this.M.IsDrawBorder = false;
            this.M.IsGrass = false;
            this.M.Location = new System.Drawing.Point(490, 210);
            this.M.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.M.MyForeColor = System.Drawing.Color.White;
            this.M.MyText = "m";
            this.M.Name = "M";
            this.M.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.M.Radius = 25;
            this.M.Size = new System.Drawing.Size(63, 94);
            this.M.TabIndex = 10;
            this.M.TabStop = false;
            // 
            // btn6
            // 
            this.btn6.BackColor = System.Drawing.Color.Transparent;
            this.btn6.BaseColor = System.Drawing.Color.Transparent;
            this.btn6.BeginColor = System.Drawing.Color.Transparent;
            this.btn6.BorderColor = System.Drawing.Color.Transparent;
            this.btn6.DirectionColor = System.Drawing.Color.Transparent;
            this.btn6.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.btn6.DirectionWidth = 0;
            this.btn6.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.btn6.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btn6.HoverColor = System.Drawing.Color.White;
            this.btn6.IsDirection = false;
            this.btn6.IsDirectionFill = true;
            this.btn6.IsDrawBorder = false;
            this.btn6.IsGrass = false;
            this.btn6.Location = new System.Drawing.Point(868, 116);
            this.btn6.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn6.MyForeColor = System.Drawing.Color.White;
            this.btn6.MyText = "6";
            this.btn6.Name = "btn6";
            this.btn6.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.btn6.Radius = 25;
            this.btn6.Size = new System.Drawing.Size(63, 94);
            this.btn6.TabIndex = 3;
            this.btn6.TabStop = false;
            this.btn6.Tag = "number";
            // 
            // N
            // 
            this.N.BackColor = System.Drawing.Color.Transparent;
            this.N.BaseColor = System.Drawing.Color.Transparent;
            this.N.BeginColor = System.Drawing.Color.Transparent;
            this.N.BorderColor = System.Drawing.Color.Transparent;
            this.N.DirectionColor = System.Drawing.Color.Transparent;
            this.N.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.N.DirectionWidth = 0;
            this.N.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.N.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.N.HoverColor = System.Drawing.Color.White;
            this.N.IsDirection = false;
            this.N.IsDirectionFill = true;
            this.N.IsDrawBorder = false;
            this.N.IsGrass = false;
            this.N.Location = new System.Drawing.Point(427, 210);
            this.N.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.N.MyForeColor = System.Drawing.Color.White;
            this.N.MyText = "n";
            this.N.Name = "N";
            this.N.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.N.Radius = 25;
            this.N.Size = new System.Drawing.Size(63, 94);
            this.N.TabIndex = 9;
            this.N.TabStop = false;
            // 
            // GreaterThan
            // 
            this.GreaterThan.BackColor = System.Drawing.Color.Transparent;
            this.GreaterThan.BaseColor = System.Drawing.Color.Transparent;
            this.GreaterThan.BeginColor = System.Drawing.Color.Transparent;
            this.GreaterThan.BorderColor = System.Drawing.Color.Transparent;
            this.GreaterThan.DirectionColor = System.Drawing.Color.Transparent;
            this.GreaterThan.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.GreaterThan.DirectionWidth = 0;
            this.GreaterThan.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.GreaterThan.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.GreaterThan.HoverColor = System.Drawing.Color.White;
            this.GreaterThan.IsDirection = false;
            this.GreaterThan.IsDirectionFill = true;
            this.GreaterThan.IsDrawBorder = false;
            this.GreaterThan.IsGrass = false;
            this.GreaterThan.Location = new System.Drawing.Point(679, 116);
            this.GreaterThan.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.GreaterThan.MyForeColor = System.Drawing.Color.White;
            this.GreaterThan.MyText = ".";
            this.GreaterThan.Name = "GreaterThan";
            this.GreaterThan.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.GreaterThan.Radius = 25;
            this.GreaterThan.Size = new System.Drawing.Size(63, 94);
            this.GreaterThan.TabIndex = 7;
            this.GreaterThan.TabStop = false;
            this.GreaterThan.Tag = "number";
            // 
            // B
            // 
            this.B.BackColor = System.Drawing.Color.Transparent;
            this.B.BaseColor = System.Drawing.Color.Transparent;
            this.B.BeginColor = System.Drawing.Color.Transparent;
            this.B.BorderColor = System.Drawing.Color.Transparent;
            this.B.DirectionColor = System.Drawing.Color.Transparent;
            this.B.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.B.DirectionWidth = 0;
            this.B.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.B.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.B.HoverColor = System.Drawing.Color.White;
            this.B.IsDirection = false;
            this.B.IsDirectionFill = true;
            this.B.IsDrawBorder = false;
            this.B.IsGrass = false;
            this.B.Location = new System.Drawing.Point(364, 210);
            this.B.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.B.MyForeColor = System.Drawing.Color.White;
            this.B.MyText = "b";
            this.B.Name = "B";
            this.B.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.B.Radius = 25;
            this.B.Size = new System.Drawing.Size(63, 94);
            this.B.TabIndex = 2;
            this.B.TabStop = false;
            // 
            // Z
            // 
            this.Z.BackColor = System.Drawing.Color.Transparent;
            this.Z.BaseColor = System.Drawing.Color.Transparent;
            this.Z.BeginColor = System.Drawing.Color.Transparent;
            this.Z.BorderColor = System.Drawing.Color.Transparent;
            this.Z.DirectionColor = System.Drawing.Color.Transparent;
            this.Z.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.Z.DirectionWidth = 0;
            this.Z.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.Z.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.Z.HoverColor = System.Drawing.Color.White;
            this.Z.IsDirection = false;
            this.Z.IsDirectionFill = true;
            this.Z.IsDrawBorder = false;
            this.Z.IsGrass = false;
            this.Z.Location = new System.Drawing.Point(112, 210);
            this.Z.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Z.MyForeColor = System.Drawing.Color.White;
            this.Z.MyText = "z";
            this.Z.Name = "Z";
            this.Z.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.Z.Radius = 25;
            this.Z.Size = new System.Drawing.Size(63, 94);
            this.Z.TabIndex = 4;
            this.Z.TabStop = false;
            // 
            // V
            // 
            this.V.BackColor = System.Drawing.Color.Transparent;
            this.V.BaseColor = System.Drawing.Color.Transparent;
            this.V.BeginColor = System.Drawing.Color.Transparent;
            this.V.BorderColor = System.Drawing.Color.Transparent;
            this.V.DirectionColor = System.Drawing.Color.Transparent;
            this.V.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.V.DirectionWidth = 0;
            this.V.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.V.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.V.HoverColor = System.Drawing.Color.White;
            this.V.IsDirection = false;
            this.V.IsDirectionFill = true;
            this.V.IsDrawBorder = false;
            this.V.IsGrass = false;
            this.V.Location = new System.Drawing.Point(301, 210);
            this.V.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.V.MyForeColor = System.Drawing.Color.White;
            this.V.MyText = "v";
            this.V.Name = "V";
            this.V.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.V.Radius = 25;
            this.V.Size = new System.Drawing.Size(63, 94);
            this.V.TabIndex = 1;
            this.V.TabStop = false;
            // 
            // C
            // 
            this.C.BackColor = System.Drawing.Color.Transparent;
            this.C.BaseColor = System.Drawing.Color.Transparent;
            this.C.BeginColor = System.Drawing.Color.Transparent;
            this.C.BorderColor = System.Drawing.Color.Transparent;
            this.C.DirectionColor = System.Drawing.Color.Transparent;
            this.C.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.C.DirectionWidth = 0;
            this.C.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.C.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.C.HoverColor = System.Drawing.Color.White;
            this.C.IsDirection = false;
            this.C.IsDirectionFill = true;
            this.C.IsDrawBorder = false;
            this.C.IsGrass = false;
            this.C.Location = new System.Drawing.Point(238, 210);
            this.C.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.C.MyForeColor = System.Drawing.Color.White;
            this.C.MyText = "c";
            this.C.Name = "C";
            this.C.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.C.Radius = 25;
            this.C.Size = new System.Drawing.Size(63, 94);
            this.C.TabIndex = 3;
            this.C.TabStop = false;
            // 
            // btn5
            // 
            this.btn5.BackColor = System.Drawing.Color.Transparent;
            this.btn5.BaseColor = System.Drawing.Color.Transparent;
            this.btn5.BeginColor = System.Drawing.Color.Transparent;
            this.btn5.BorderColor = System.Drawing.Color.Transparent;
            this.btn5.DirectionColor = System.Drawing.Color.Transparent;
            this.btn5.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.btn5.DirectionWidth = 0;
            this.btn5.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.btn5.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btn5.HoverColor = System.Drawing.Color.White;
            this.btn5.IsDirection = false;
            this.btn5.IsDirectionFill = true;
            this.btn5.IsDrawBorder = false;
            this.btn5.IsGrass = false;
            this.btn5.Location = new System.Drawing.Point(805, 116);
            this.btn5.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn5.MyForeColor = System.Drawing.Color.White;
            this.btn5.MyText = "5";
            this.btn5.Name = "btn5";
            this.btn5.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.btn5.Radius = 25;
            this.btn5.Size = new System.Drawing.Size(63, 94);
            this.btn5.TabIndex = 2;
            this.btn5.TabStop = false;
            this.btn5.Tag = "number";
            // 
            // K
            // 
            this.K.BackColor = System.Drawing.Color.Transparent;
            this.K.BaseColor = System.Drawing.Color.Transparent;
            this.K.BeginColor = System.Drawing.Color.Transparent;
            this.K.BorderColor = System.Drawing.Color.Transparent;
            this.K.DirectionColor = System.Drawing.Color.Transparent;
            this.K.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.K.DirectionWidth = 0;
            this.K.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.K.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.K.HoverColor = System.Drawing.Color.White;
            this.K.IsDirection = false;
            this.K.IsDirectionFill = true;
            this.K.IsDrawBorder = false;
            this.K.IsGrass = false;
            this.K.Location = new System.Drawing.Point(553, 116);
            this.K.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.K.MyForeColor = System.Drawing.Color.White;
            this.K.MyText = "k";
            this.K.Name = "K";
            this.K.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.K.Radius = 25;
            this.K.Size = new System.Drawing.Size(63, 94);
            this.K.TabIndex = 8;
            this.K.TabStop = false;
            // 
            // btn4
            // 
            this.btn4.BackColor = System.Drawing.Color.Transparent;
            this.btn4.BaseColor = System.Drawing.Color.Transparent;
            this.btn4.BeginColor = System.Drawing.Color.Transparent;
            this.btn4.BorderColor = System.Drawing.Color.Transparent;
            this.btn4.DirectionColor = System.Drawing.Color.Transparent;
            this.btn4.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.btn4.DirectionWidth = 0;
            this.btn4.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.btn4.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btn4.HoverColor = System.Drawing.Color.White;
            this.btn4.IsDirection = false;
            this.btn4.IsDirectionFill = true;
            this.btn4.IsDrawBorder = false;
            this.btn4.IsGrass = false;
            this.btn4.Location = new System.Drawing.Point(742, 116);
            this.btn4.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn4.MyForeColor = System.Drawing.Color.White;
            this.btn4.MyText = "4";
            this.btn4.Name = "btn4";
            this.btn4.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.btn4.Radius = 25;
            this.btn4.Size = new System.Drawing.Size(63, 94);
            this.btn4.TabIndex = 1;
            this.btn4.TabStop = false;
            this.btn4.Tag = "number";
            // 
            // J
            // 
            this.J.BackColor = System.Drawing.Color.Transparent;
            this.J.BaseColor = System.Drawing.Color.Transparent;
            this.J.BeginColor = System.Drawing.Color.Transparent;
            this.J.BorderColor = System.Drawing.Color.Transparent;
            this.J.DirectionColor = System.Drawing.Color.Transparent;
            this.J.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.J.DirectionWidth = 0;
            this.J.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.J.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.J.HoverColor = System.Drawing.Color.White;
            this.J.IsDirection = false;
            this.J.IsDirectionFill = true;
            this.J.IsDrawBorder = false;
            this.J.IsGrass = false;
            this.J.Location = new System.Drawing.Point(490, 116);
            this.J.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.J.MyForeColor = System.Drawing.Color.White;
            this.J.MyText = "j";
            this.J.Name = "J";
            this.J.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.J.Radius = 25;
            this.J.Size = new System.Drawing.Size(63, 94);
            this.J.TabIndex = 10;
            this.J.TabStop = false;
            // 
            // CapsLock
            // 
            this.CapsLock.BackColor = System.Drawing.Color.Transparent;
            this.CapsLock.BackgroundImage = global::MellaFen.Client.GlobalKeyBorad.Properties.Resources.btnM_;
            this.CapsLock.BaseColor = System.Drawing.Color.Transparent;
            this.CapsLock.BeginColor = System.Drawing.Color.Transparent;
            this.CapsLock.BorderColor = System.Drawing.Color.Transparent;
            this.CapsLock.DirectionColor = System.Drawing.Color.Transparent;
            this.CapsLock.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.CapsLock.DirectionWidth = 0;
            this.CapsLock.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.CapsLock.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.CapsLock.HoverColor = System.Drawing.Color.White;
            this.CapsLock.IsDirection = false;
            this.CapsLock.IsDirectionFill = true;
            this.CapsLock.IsDrawBorder = false;
            this.CapsLock.IsGrass = false;
            this.CapsLock.Location = new System.Drawing.Point(30, 116);
            this.CapsLock.MyFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CapsLock.MyForeColor = System.Drawing.Color.White;
            this.CapsLock.MyText = "大写";
            this.CapsLock.Name = "CapsLock";
            this.CapsLock.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.CapsLock.Radius = 25;
            this.CapsLock.Size = new System.Drawing.Size(82, 94);
            this.CapsLock.TabIndex = 1;
            this.CapsLock.TabStop = false;
            this.CapsLock.Tag = "Font";
            // 
            // H
            // 
            this.H.BackColor = System.Drawing.Color.Transparent;
            this.H.BaseColor = System.Drawing.Color.Transparent;
            this.H.BeginColor = System.Drawing.Color.Transparent;
            this.H.BorderColor = System.Drawing.Color.Transparent;
            this.H.DirectionColor = System.Drawing.Color.Transparent;
            this.H.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.H.DirectionWidth = 0;
            this.H.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.H.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.H.HoverColor = System.Drawing.Color.White;
            this.H.IsDirection = false;
            this.H.IsDirectionFill = true;
            this.H.IsDrawBorder = false;
            this.H.IsGrass = false;
            this.H.Location = new System.Drawing.Point(427, 116);
            this.H.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.H.MyForeColor = System.Drawing.Color.White;
            this.H.MyText = "h";
            this.H.Name = "H";
            this.H.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.H.Radius = 25;
            this.H.Size = new System.Drawing.Size(63, 94);
            this.H.TabIndex = 9;
            this.H.TabStop = false;
            // 
            // btn9
            // 
            this.btn9.BackColor = System.Drawing.Color.Transparent;
            this.btn9.BaseColor = System.Drawing.Color.Transparent;
            this.btn9.BeginColor = System.Drawing.Color.Transparent;
            this.btn9.BorderColor = System.Drawing.Color.Transparent;
            this.btn9.DirectionColor = System.Drawing.Color.Transparent;
            this.btn9.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.btn9.DirectionWidth = 0;
            this.btn9.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.btn9.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btn9.HoverColor = System.Drawing.Color.White;
            this.btn9.IsDirection = false;
            this.btn9.IsDirectionFill = true;
            this.btn9.IsDrawBorder = false;
            this.btn9.IsGrass = false;
            this.btn9.Location = new System.Drawing.Point(868, 22);
            this.btn9.Margin = new System.Windows.Forms.Padding(0);
            this.btn9.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn9.MyForeColor = System.Drawing.Color.White;
            this.btn9.MyText = "9";
            this.btn9.Name = "btn9";
            this.btn9.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.btn9.Radius = 25;
            this.btn9.Size = new System.Drawing.Size(63, 94);
            this.btn9.TabIndex = 3;
            this.btn9.TabStop = false;
            this.btn9.Tag = "number";
            // 
            // L
            // 
            this.L.BackColor = System.Drawing.Color.Transparent;
            this.L.BaseColor = System.Drawing.Color.Transparent;
            this.L.BeginColor = System.Drawing.Color.Transparent;
            this.L.BorderColor = System.Drawing.Color.Transparent;
            this.L.DirectionColor = System.Drawing.Color.Transparent;
            this.L.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.L.DirectionWidth = 0;
            this.L.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.L.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.L.HoverColor = System.Drawing.Color.White;
            this.L.IsDirection = false;
            this.L.IsDirectionFill = true;
            this.L.IsDrawBorder = false;
            this.L.IsGrass = false;
            this.L.Location = new System.Drawing.Point(616, 116);
            this.L.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.L.MyForeColor = System.Drawing.Color.White;
            this.L.MyText = "l";
            this.L.Name = "L";
            this.L.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.L.Radius = 25;
            this.L.Size = new System.Drawing.Size(63, 94);
            this.L.TabIndex = 6;
            this.L.TabStop = false;
            // 
            // Backspace
            // 
            this.Backspace.BackColor = System.Drawing.Color.Transparent;
            this.Backspace.BackgroundImage = global::MellaFen.Client.GlobalKeyBorad.Properties.Resources.btnDelete_;
            this.Backspace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Backspace.BaseColor = System.Drawing.Color.Transparent;
            this.Backspace.BeginColor = System.Drawing.Color.Transparent;
            this.Backspace.BorderColor = System.Drawing.Color.Transparent;
            this.Backspace.DirectionColor = System.Drawing.Color.Transparent;
            this.Backspace.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.Backspace.DirectionWidth = 0;
            this.Backspace.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.Backspace.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.Backspace.HoverColor = System.Drawing.Color.White;
            this.Backspace.IsDirection = false;
            this.Backspace.IsDirectionFill = true;
            this.Backspace.IsDrawBorder = false;
            this.Backspace.IsGrass = false;
            this.Backspace.Location = new System.Drawing.Point(660, 22);
            this.Backspace.Margin = new System.Windows.Forms.Padding(0);
            this.Backspace.MyFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Backspace.MyForeColor = System.Drawing.Color.White;
            this.Backspace.Name = "Backspace";
            this.Backspace.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.Backspace.Radius = 25;
            this.Backspace.Size = new System.Drawing.Size(82, 94);
            this.Backspace.TabIndex = 2;
            this.Backspace.TabStop = false;
            // 
            // btn8
            // 
            this.btn8.BackColor = System.Drawing.Color.Transparent;
            this.btn8.BaseColor = System.Drawing.Color.Transparent;
            this.btn8.BeginColor = System.Drawing.Color.Transparent;
            this.btn8.BorderColor = System.Drawing.Color.Transparent;
            this.btn8.DirectionColor = System.Drawing.Color.Transparent;
            this.btn8.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.btn8.DirectionWidth = 0;
            this.btn8.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.btn8.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btn8.HoverColor = System.Drawing.Color.White;
            this.btn8.IsDirection = false;
            this.btn8.IsDirectionFill = true;
            this.btn8.IsDrawBorder = false;
            this.btn8.IsGrass = false;
            this.btn8.Location = new System.Drawing.Point(805, 22);
            this.btn8.Margin = new System.Windows.Forms.Padding(0);
            this.btn8.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn8.MyForeColor = System.Drawing.Color.White;
            this.btn8.MyText = "8";
            this.btn8.Name = "btn8";
            this.btn8.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.btn8.Radius = 25;
            this.btn8.Size = new System.Drawing.Size(63, 94);
            this.btn8.TabIndex = 2;
            this.btn8.TabStop = false;
            this.btn8.Tag = "number";
            // 
            // P
            // 
            this.P.BackColor = System.Drawing.Color.Transparent;
            this.P.BaseColor = System.Drawing.Color.Transparent;
            this.P.BeginColor = System.Drawing.Color.Transparent;
            this.P.BorderColor = System.Drawing.Color.Transparent;
            this.P.DirectionColor = System.Drawing.Color.Transparent;
            this.P.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.P.DirectionWidth = 0;
            this.P.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.P.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.P.HoverColor = System.Drawing.Color.White;
            this.P.IsDirection = false;
            this.P.IsDirectionFill = true;
            this.P.IsDrawBorder = false;
            this.P.IsGrass = false;
            this.P.Location = new System.Drawing.Point(597, 22);
            this.P.Margin = new System.Windows.Forms.Padding(0);
            this.P.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.P.MyForeColor = System.Drawing.Color.White;
            this.P.MyText = "p";
            this.P.Name = "P";
            this.P.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.P.Radius = 25;
            this.P.Size = new System.Drawing.Size(63, 94);
            this.P.TabIndex = 9;
            this.P.TabStop = false;
            // 
            // G
            // 
            this.G.BackColor = System.Drawing.Color.Transparent;
            this.G.BaseColor = System.Drawing.Color.Transparent;
            this.G.BeginColor = System.Drawing.Color.Transparent;
            this.G.BorderColor = System.Drawing.Color.Transparent;
            this.G.DirectionColor = System.Drawing.Color.Transparent;
            this.G.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.G.DirectionWidth = 0;
            this.G.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.G.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.G.HoverColor = System.Drawing.Color.White;
            this.G.IsDirection = false;
            this.G.IsDirectionFill = true;
            this.G.IsDrawBorder = false;
            this.G.IsGrass = false;
            this.G.Location = new System.Drawing.Point(364, 116);
            this.G.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.G.MyForeColor = System.Drawing.Color.White;
            this.G.MyText = "g";
            this.G.Name = "G";
            this.G.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.G.Radius = 25;
            this.G.Size = new System.Drawing.Size(63, 94);
            this.G.TabIndex = 2;
            this.G.TabStop = false;
            // 
            // D
            // 
            this.D.BackColor = System.Drawing.Color.Transparent;
            this.D.BaseColor = System.Drawing.Color.Transparent;
            this.D.BeginColor = System.Drawing.Color.Transparent;
            this.D.BorderColor = System.Drawing.Color.Transparent;
            this.D.DirectionColor = System.Drawing.Color.Transparent;
            this.D.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.D.DirectionWidth = 0;
            this.D.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.D.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.D.HoverColor = System.Drawing.Color.White;
            this.D.IsDirection = false;
            this.D.IsDirectionFill = true;
            this.D.IsDrawBorder = false;
            this.D.IsGrass = false;
            this.D.Location = new System.Drawing.Point(238, 116);
            this.D.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.D.MyForeColor = System.Drawing.Color.White;
            this.D.MyText = "d";
            this.D.Name = "D";
            this.D.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.D.Radius = 25;
            this.D.Size = new System.Drawing.Size(63, 94);
            this.D.TabIndex = 3;
            this.D.TabStop = false;
            // 
            // F
            // 
            this.F.BackColor = System.Drawing.Color.Transparent;
            this.F.BaseColor = System.Drawing.Color.Transparent;
            this.F.BeginColor = System.Drawing.Color.Transparent;
            this.F.BorderColor = System.Drawing.Color.Transparent;
            this.F.DirectionColor = System.Drawing.Color.Transparent;
            this.F.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.F.DirectionWidth = 0;
            this.F.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.F.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.F.HoverColor = System.Drawing.Color.White;
            this.F.IsDirection = false;
            this.F.IsDirectionFill = true;
            this.F.IsDrawBorder = false;
            this.F.IsGrass = false;
            this.F.Location = new System.Drawing.Point(301, 116);
            this.F.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.F.MyForeColor = System.Drawing.Color.White;
            this.F.MyText = "f";
            this.F.Name = "F";
            this.F.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.F.Radius = 25;
            this.F.Size = new System.Drawing.Size(63, 94);
            this.F.TabIndex = 1;
            this.F.TabStop = false;
            // 
            // S
            // 
            this.S.BackColor = System.Drawing.Color.Transparent;
            this.S.BaseColor = System.Drawing.Color.Transparent;
            this.S.BeginColor = System.Drawing.Color.Transparent;
            this.S.BorderColor = System.Drawing.Color.Transparent;
            this.S.DirectionColor = System.Drawing.Color.Transparent;
            this.S.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.S.DirectionWidth = 0;
            this.S.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.S.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.S.HoverColor = System.Drawing.Color.White;
            this.S.IsDirection = false;
            this.S.IsDirectionFill = true;
            this.S.IsDrawBorder = false;
            this.S.IsGrass = false;
            this.S.Location = new System.Drawing.Point(175, 116);
            this.S.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.S.MyForeColor = System.Drawing.Color.White;
            this.S.MyText = "s";
            this.S.Name = "S";
            this.S.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.S.Radius = 25;
            this.S.Size = new System.Drawing.Size(63, 94);
            this.S.TabIndex = 5;
            this.S.TabStop = false;
            // 
            // btn7
            // 
            this.btn7.BackColor = System.Drawing.Color.Transparent;
            this.btn7.BaseColor = System.Drawing.Color.Transparent;
            this.btn7.BeginColor = System.Drawing.Color.Transparent;
            this.btn7.BorderColor = System.Drawing.Color.Transparent;
            this.btn7.DirectionColor = System.Drawing.Color.Transparent;
            this.btn7.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.btn7.DirectionWidth = 0;
            this.btn7.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.btn7.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btn7.HoverColor = System.Drawing.Color.White;
            this.btn7.IsDirection = false;
            this.btn7.IsDirectionFill = true;
            this.btn7.IsDrawBorder = false;
            this.btn7.IsGrass = false;
            this.btn7.Location = new System.Drawing.Point(742, 22);
            this.btn7.Margin = new System.Windows.Forms.Padding(0);
            this.btn7.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn7.MyForeColor = System.Drawing.Color.White;
            this.btn7.MyText = "7";
            this.btn7.Name = "btn7";
            this.btn7.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.btn7.Radius = 25;
            this.btn7.Size = new System.Drawing.Size(63, 94);
            this.btn7.TabIndex = 1;
            this.btn7.TabStop = false;
            this.btn7.Tag = "number";
            // 
            // A
            // 
            this.A.BackColor = System.Drawing.Color.Transparent;
            this.A.BaseColor = System.Drawing.Color.Transparent;
            this.A.BeginColor = System.Drawing.Color.Transparent;
            this.A.BorderColor = System.Drawing.Color.Transparent;
            this.A.DirectionColor = System.Drawing.Color.Transparent;
            this.A.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.A.DirectionWidth = 0;
            this.A.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.A.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.A.HoverColor = System.Drawing.Color.White;
            this.A.IsDirection = false;
            this.A.IsDirectionFill = true;
            this.A.IsDrawBorder = false;
            this.A.IsGrass = false;
            this.A.Location = new System.Drawing.Point(112, 116);
            this.A.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.A.MyForeColor = System.Drawing.Color.White;
            this.A.MyText = "a";
            this.A.Name = "A";
            this.A.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.A.Radius = 25;
            this.A.Size = new System.Drawing.Size(63, 94);
            this.A.TabIndex = 4;
            this.A.TabStop = false;
            // 
            // O
            // 
            this.O.BackColor = System.Drawing.Color.Transparent;
            this.O.BaseColor = System.Drawing.Color.Transparent;
            this.O.BeginColor = System.Drawing.Color.Transparent;
            this.O.BorderColor = System.Drawing.Color.Transparent;
            this.O.DirectionColor = System.Drawing.Color.Transparent;
            this.O.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.O.DirectionWidth = 0;
            this.O.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.O.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.O.HoverColor = System.Drawing.Color.White;
            this.O.IsDirection = false;
            this.O.IsDirectionFill = true;
            this.O.IsDrawBorder = false;
            this.O.IsGrass = false;
            this.O.Location = new System.Drawing.Point(534, 22);
            this.O.Margin = new System.Windows.Forms.Padding(0);
            this.O.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.O.MyForeColor = System.Drawing.Color.White;
            this.O.MyText = "o";
            this.O.Name = "O";
            this.O.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.O.Radius = 25;
            this.O.Size = new System.Drawing.Size(63, 94);
            this.O.TabIndex = 8;
            this.O.TabStop = false;
            // 
            // I
            // 
            this.I.BackColor = System.Drawing.Color.Transparent;
            this.I.BaseColor = System.Drawing.Color.Transparent;
            this.I.BeginColor = System.Drawing.Color.Transparent;
            this.I.BorderColor = System.Drawing.Color.Transparent;
            this.I.DirectionColor = System.Drawing.Color.Transparent;
            this.I.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.I.DirectionWidth = 0;
            this.I.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.I.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.I.HoverColor = System.Drawing.Color.White;
            this.I.IsDirection = false;
            this.I.IsDirectionFill = true;
            this.I.IsDrawBorder = false;
            this.I.IsGrass = false;
            this.I.Location = new System.Drawing.Point(471, 22);
            this.I.Margin = new System.Windows.Forms.Padding(0);
            this.I.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.I.MyForeColor = System.Drawing.Color.White;
            this.I.MyText = "i";
            this.I.Name = "I";
            this.I.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.I.Radius = 25;
            this.I.Size = new System.Drawing.Size(63, 94);
            this.I.TabIndex = 7;
            this.I.TabStop = false;
            // 
            // U
            // 
            this.U.BackColor = System.Drawing.Color.Transparent;
            this.U.BaseColor = System.Drawing.Color.Transparent;
            this.U.BeginColor = System.Drawing.Color.Transparent;
            this.U.BorderColor = System.Drawing.Color.Transparent;
            this.U.DirectionColor = System.Drawing.Color.Transparent;
            this.U.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.U.DirectionWidth = 0;
            this.U.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.U.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.U.HoverColor = System.Drawing.Color.White;
            this.U.IsDirection = false;
            this.U.IsDirectionFill = true;
            this.U.IsDrawBorder = false;
            this.U.IsGrass = false;
            this.U.Location = new System.Drawing.Point(408, 22);
            this.U.Margin = new System.Windows.Forms.Padding(0);
            this.U.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.U.MyForeColor = System.Drawing.Color.White;
            this.U.MyText = "u";
            this.U.Name = "U";
            this.U.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.U.Radius = 25;
            this.U.Size = new System.Drawing.Size(63, 94);
            this.U.TabIndex = 6;
            this.U.TabStop = false;
            // 
            // Y
            // 
            this.Y.BackColor = System.Drawing.Color.Transparent;
            this.Y.BaseColor = System.Drawing.Color.Transparent;
            this.Y.BeginColor = System.Drawing.Color.Transparent;
            this.Y.BorderColor = System.Drawing.Color.Transparent;
            this.Y.DirectionColor = System.Drawing.Color.Transparent;
            this.Y.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.Y.DirectionWidth = 0;
            this.Y.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.Y.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.Y.HoverColor = System.Drawing.Color.White;
            this.Y.IsDirection = false;
            this.Y.IsDirectionFill = true;
            this.Y.IsDrawBorder = false;
            this.Y.IsGrass = false;
            this.Y.Location = new System.Drawing.Point(345, 22);
            this.Y.Margin = new System.Windows.Forms.Padding(0);
            this.Y.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Y.MyForeColor = System.Drawing.Color.White;
            this.Y.MyText = "y";
            this.Y.Name = "Y";
            this.Y.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.Y.Radius = 25;
            this.Y.Size = new System.Drawing.Size(63, 94);
            this.Y.TabIndex = 5;
            this.Y.TabStop = false;
            // 
            // T
            // 
            this.T.BackColor = System.Drawing.Color.Transparent;
            this.T.BaseColor = System.Drawing.Color.Transparent;
            this.T.BeginColor = System.Drawing.Color.Transparent;
            this.T.BorderColor = System.Drawing.Color.Transparent;
            this.T.DirectionColor = System.Drawing.Color.Transparent;
            this.T.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.T.DirectionWidth = 0;
            this.T.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.T.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.T.HoverColor = System.Drawing.Color.White;
            this.T.IsDirection = false;
            this.T.IsDirectionFill = true;
            this.T.IsDrawBorder = false;
            this.T.IsGrass = false;
            this.T.Location = new System.Drawing.Point(282, 22);
            this.T.Margin = new System.Windows.Forms.Padding(0);
            this.T.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.T.MyForeColor = System.Drawing.Color.White;
            this.T.MyText = "t";
            this.T.Name = "T";
            this.T.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.T.Radius = 25;
            this.T.Size = new System.Drawing.Size(63, 94);
            this.T.TabIndex = 4;
            this.T.TabStop = false;
            // 
            // R
            // 
            this.R.BackColor = System.Drawing.Color.Transparent;
            this.R.BaseColor = System.Drawing.Color.Transparent;
            this.R.BeginColor = System.Drawing.Color.Transparent;
            this.R.BorderColor = System.Drawing.Color.Transparent;
            this.R.DirectionColor = System.Drawing.Color.Transparent;
            this.R.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.R.DirectionWidth = 0;
            this.R.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.R.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.R.HoverColor = System.Drawing.Color.White;
            this.R.IsDirection = false;
            this.R.IsDirectionFill = true;
            this.R.IsDrawBorder = false;
            this.R.IsGrass = false;
            this.R.Location = new System.Drawing.Point(219, 22);
            this.R.Margin = new System.Windows.Forms.Padding(0);
            this.R.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.R.MyForeColor = System.Drawing.Color.White;
            this.R.MyText = "r";
            this.R.Name = "R";
            this.R.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.R.Radius = 25;
            this.R.Size = new System.Drawing.Size(63, 94);
            this.R.TabIndex = 3;
            this.R.TabStop = false;
            // 
            // E
            // 
            this.E.BackColor = System.Drawing.Color.Transparent;
            this.E.BaseColor = System.Drawing.Color.Transparent;
            this.E.BeginColor = System.Drawing.Color.Transparent;
            this.E.BorderColor = System.Drawing.Color.Transparent;
            this.E.DirectionColor = System.Drawing.Color.Transparent;
            this.E.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.E.DirectionWidth = 0;
            this.E.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.E.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.E.HoverColor = System.Drawing.Color.White;
            this.E.IsDirection = false;
            this.E.IsDirectionFill = true;
            this.E.IsDrawBorder = false;
            this.E.IsGrass = false;
            this.E.Location = new System.Drawing.Point(156, 22);
            this.E.Margin = new System.Windows.Forms.Padding(0);
            this.E.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.E.MyForeColor = System.Drawing.Color.White;
            this.E.MyText = "e";
            this.E.Name = "E";
            this.E.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.E.Radius = 25;
            this.E.Size = new System.Drawing.Size(63, 94);
            this.E.TabIndex = 2;
            this.E.TabStop = false;
            // 
            // W
            // 
            this.W.BackColor = System.Drawing.Color.Transparent;
            this.W.BaseColor = System.Drawing.Color.Transparent;
            this.W.BeginColor = System.Drawing.Color.Transparent;
            this.W.BorderColor = System.Drawing.Color.Transparent;
            this.W.DirectionColor = System.Drawing.Color.Transparent;
            this.W.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.W.DirectionWidth = 0;
            this.W.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.W.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.W.HoverColor = System.Drawing.Color.White;
            this.W.IsDirection = false;
            this.W.IsDirectionFill = true;
            this.W.IsDrawBorder = false;
            this.W.IsGrass = false;
            this.W.Location = new System.Drawing.Point(93, 22);
            this.W.Margin = new System.Windows.Forms.Padding(0);
            this.W.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.W.MyForeColor = System.Drawing.Color.White;
            this.W.MyText = "w";
            this.W.Name = "W";
            this.W.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.W.Radius = 25;
            this.W.Size = new System.Drawing.Size(63, 94);
            this.W.TabIndex = 1;
            this.W.TabStop = false;
            // 
            // Q
            // 
            this.Q.BackColor = System.Drawing.Color.Transparent;
            this.Q.BaseColor = System.Drawing.Color.Transparent;
            this.Q.BeginColor = System.Drawing.Color.Transparent;
            this.Q.BorderColor = System.Drawing.Color.Transparent;
            this.Q.DirectionColor = System.Drawing.Color.Transparent;
            this.Q.DirectionTextPading = new System.Windows.Forms.Padding(0);
            this.Q.DirectionWidth = 0;
            this.Q.DisplayStyle = SISS.ExControls.DisplayStyle.Text;
            this.Q.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.Q.HoverColor = System.Drawing.Color.White;
            this.Q.IsDirection = false;
            this.Q.IsDirectionFill = true;
            this.Q.IsDrawBorder = false;
            this.Q.IsGrass = false;
            this.Q.Location = new System.Drawing.Point(30, 22);
            this.Q.Margin = new System.Windows.Forms.Padding(0);
            this.Q.MyFont = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Q.MyForeColor = System.Drawing.Color.White;
            this.Q.MyText = "q";
            this.Q.Name = "Q";
            this.Q.NoEnableDirectionColor = System.Drawing.Color.Transparent;
            this.Q.Radius = 25;
            this.Q.Size = new System.Drawing.Size(63, 94);
            this.Q.TabIndex = 0;
            this.Q.TabStop = false;
            // 
            // FullKeyBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn0);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.X);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.Enter);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.M);
            this.Controls.Add(this.btn6);
            this.Controls.Add(this.N);
            this.Controls.Add(this.GreaterThan);
            this.Controls.Add(this.B);
            this.Controls.Add(this.Z);
            this.Controls.Add(this.V);
            this.Controls.Add(this.C);
            this.Controls.Add(this.btn5);
            this.Controls.Add(this.K);
            this.Controls.Add(this.btn4);
            this.Controls.Add(this.J);
            this.Controls.Add(this.CapsLock);
            this.Controls.Add(this.H);
            this.Controls.Add(this.btn9);
            this.Controls.Add(this.L);
            this.Controls.Add(this.Backspace);
            this.Controls.Add(this.btn8);
            this.Controls.Add(this.P);
            this.Controls.Add(this.G);
            this.Controls.Add(this.D);
            this.Controls.Add(this.F);
            this.Controls.Add(this.S);
            this.Controls.Add(this.btn7);
            this.Controls.Add(this.A);
            this.Controls.Add(this.O);
            this.Controls.Add(this.I);
            this.Controls.Add(this.U);
            this.Controls.Add(this.Y);
            this.Controls.Add(this.T);
            this.Controls.Add(this.R);
            this.Controls.Add(this.E);
            this.Controls.Add(this.W);
            this.Controls.Add(this.Q);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Name = "FullKeyBoard";
            this.Size = new System.Drawing.Size(962, 323);
            ((System.ComponentModel.ISupportInitialize)(this.btn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Enter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.N)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GreaterThan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.K)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.J)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CapsLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Backspace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.F)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.S)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.O)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.I)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.U)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.E)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.W)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Q)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SISS.ExControls.ButtonForPos P;
        private SISS.ExControls.ButtonForPos O;
        private SISS.ExControls.ButtonForPos I;
        private SISS.ExControls.ButtonForPos U;
        private SISS.ExControls.ButtonForPos Y;
        private SISS.ExControls.ButtonForPos T;
        private SISS.ExControls.ButtonForPos R;
        private SISS.ExControls.ButtonForPos E;
        private SISS.ExControls.ButtonForPos W;
        private SISS.ExControls.ButtonForPos Q;
        private SISS.ExControls.ButtonForPos btn9;
        private SISS.ExControls.ButtonForPos btn8;
        private SISS.ExControls.ButtonForPos btn7;
        private SISS.ExControls.ButtonForPos btn6;
        private SISS.ExControls.ButtonForPos btn5;
        private SISS.ExControls.ButtonForPos btn4;
        private SISS.ExControls.ButtonForPos J;
        private SISS.ExControls.ButtonForPos H;
        private SISS.ExControls.ButtonForPos K;
        private SISS.ExControls.ButtonForPos GreaterThan;
        private SISS.ExControls.ButtonForPos L;
        private SISS.ExControls.ButtonForPos S;
        private SISS.ExControls.ButtonForPos A;
        private SISS.ExControls.ButtonForPos D;
        private SISS.ExControls.ButtonForPos G;
        private SISS.ExControls.ButtonForPos F;
        private SISS.ExControls.ButtonForPos btn3;
        private SISS.ExControls.ButtonForPos btn2;
        private SISS.ExControls.ButtonForPos btn1;
        private SISS.ExControls.ButtonForPos M;
        private SISS.ExControls.ButtonForPos N;
        private SISS.ExControls.ButtonForPos X;
        private SISS.ExControls.ButtonForPos Z;
        private SISS.ExControls.ButtonForPos C;
        private SISS.ExControls.ButtonForPos B;
        private SISS.ExControls.ButtonForPos V;
        private SISS.ExControls.ButtonForPos btn0;
        private SISS.ExControls.ButtonForPos Enter;
        private SISS.ExControls.ButtonForPos Backspace;
        private SISS.ExControls.ButtonForPos CapsLock;
        private SISS.ExControls.ButtonForPos btnClose;
    }
}
