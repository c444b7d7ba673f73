using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using SISS.ExControls;

namespace MellaFen.Client.GlobalKeyBorad
{
	public class FrmKeyBoard : Form
	{
		private Task _receiveThread;
		private Point mousePoint;
		private IContainer components;
		private FullKeyBoard fullKeyBoard1;
		private PanelEx panelEx1;
		
		protected override CreateParams CreateParams { get {
			CreateParams res = base.CreateParams;
			// 0x8000000 is WS_EX_NOACTIVATE, so clicking keys never takes focus from the window
			// receiving the keystrokes.
			res.ExStyle |= 0x8000000;
			return res;
		}}
		
		public FrmKeyBoard(string[] args)
		{
			this.InitializeComponent();
			try {
				// Expects "x,y" with the comma not first, e.g. "100,600". Bad numbers fall into
				// the catch and keep the designer location.
				if (args.Length > 0) {
					string location = args[0];
					if (location.IndexOf(",") > 0) {
						this.Location = new Point(Convert.ToInt32(location.Split(new char[] {','})[0]), Convert.ToInt32(location.Split(new char[] {','})[1]));
					}
				}
			} catch {}
		}
		
		void FrmKeyBoard_Load(object sender, EventArgs e)
		{
			this.TopMost = true;
			this.BringToFront();
			
			// The region starts 22 pixels down, so the top 22-pixel strip of the form is clipped, and
			// ends at the form's bottom edge, so the bottom corners are rounded too.
			Rectangle bounds = new Rectangle(0, 22, this.Width, this.Height - 22);     //圆角矩形区域     
            this.Region = new Region(this.GetRoundedRectPath(bounds, 10)); 	
            
            Hashtable channelProps = new Hashtable();
            channelProps["portName"] = "KeyboardServer";
            // Only processes running as the current Windows account may connect to the
            // "KeyboardServer" pipe.
            channelProps["authorizedGroup"] = WindowsIdentity.GetCurrent().Name;
            BinaryServerFormatterSinkProvider sinkProvider = new BinaryServerFormatterSinkProvider();
            sinkProvider.TypeFilterLevel = TypeFilterLevel.Low;
            IpcServerChannel channel = new IpcServerChannel(channelProps, sinkProvider);
            ChannelServices.RegisterChannel(channel, false);
			RemotingConfiguration.RegisterWellKnownServiceType(Type.GetType(typeof(KeyBoardObject).AssemblyQualifiedName), "KeyboardObject", WellKnownObjectMode.Singleton);
			this._receiveThread = Task.Factory.StartNew(new Action(this._receiveRun)).ContinueWith(delegate(Task task) {
				foreach(Exception ex in task.Exception.InnerExceptions) {
					Console.WriteLine("异常类型：{0}{1}来自：{2}{3}异常内容：{4}", new object[] {
						ex.GetType(),
						Environment.NewLine,
						ex.Source,
						Environment.NewLine,
						ex.Message
					});
				}
			});
		}
		
		private GraphicsPath GetRoundedRectPath(Rectangle rect, int diameter) 
		{ 
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter)); 
            GraphicsPath path = new GraphicsPath(); 
            //左上角     
            path.AddArc(arcRect, 180, 90);     
            //右上角     
            arcRect.X = rect.Right - diameter; 
            path.AddArc(arcRect, 270, 90);     
            //右下角     
            arcRect.Y = rect.Bottom - diameter; 
            path.AddArc(arcRect, 0, 90);     
            //左下角     
            arcRect.X = rect.Left; 
            path.AddArc(arcRect, 90, 90);     
            path.CloseFigure(); 
            return path; 
        } 
		
		/// <summary>
		/// The keyboard sits at (0,0), so this grab offset is also the offset within the form.
		/// </summary>
		void FullKeyBoard1MouseDown(object sender, MouseEventArgs e)
		{
			this.OnMouseDown(e);
			this.mousePoint.X = e.X;
			this.mousePoint.Y = e.Y;
		}
		
		void FullKeyBoard1MouseMove(object sender, MouseEventArgs e)
		{
			this.OnMouseMove(e);
			if (e.Button == MouseButtons.Left) {
				// Keeps the grab point under the cursor. For example, a grab at (30,10) with the
				// cursor at (500,400) gives Left 470 and Top 390.
				this.Top = Control.MousePosition.Y - this.mousePoint.Y;
				this.Left = Control.MousePosition.X-mousePoint.X;
			}
		}
		
		/// <summary>
		/// Runs forever on a pool thread. CMDType 1 moves the form to "x,y"; other commands match
		/// "hide" or "show" in any case, and unknown values are ignored. The form is changed on
		/// its own thread (Invoke). An exception shows a message box and the loop continues.
		/// </summary>
		private void _receiveRun() {
			while (true) {
				try {
					KeyBoardCMD cmd = KeyBoardObject.GetKeyBoardCmd();
					if (cmd != null) {
						if (cmd.CMDType == 1) {
							this.Invoke(new Action(() => this.Location = new Point(Convert.ToInt32(cmd.CMDValue.Split(new char[] {','})[0]), Convert.ToInt32(cmd.CMDValue.Split(new char[] {','})[1]))));
						} else if (cmd.CMDValue.ToLower() == "hide") {
							this.Invoke(new Action(this.Hide));
						} else if (cmd.CMDValue.ToLower() == "show") {
							this.Invoke(new Action(this.Show));
						}
					}
				} catch(Exception e) {
					MessageBox.Show("启动接收的线程失败："+e.Message);
				}
			}
		}

		void FrmKeyBoard_Activated(object sender, EventArgs e)
		{
			this.Show();
			this.BringToFront();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new Container();
			this.panelEx1 = new PanelEx(this.components);
			this.fullKeyBoard1 = new FullKeyBoard();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.BackGroungColor = Color.Transparent;
			this.panelEx1.BorderColor = Color.FromArgb(165, 172, 181);
			this.panelEx1.BorderType = DockStyle.None;
			this.panelEx1.Controls.Add(this.fullKeyBoard1);
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(962, 321);
			this.panelEx1.TabIndex = 1;
			// 
			// fullKeyBoard1
			// 
			this.fullKeyBoard1.BackColor = Color.FromArgb(42, 44, 46);
			this.fullKeyBoard1.ForeColor = Color.Transparent;
			this.fullKeyBoard1.Location = new Point(0, 0);
			this.fullKeyBoard1.Name = "fullKeyBoard1";
			this.fullKeyBoard1.Size = new Size(962, 321);
			this.fullKeyBoard1.TabIndex = 0;
			this.fullKeyBoard1.MouseDown += new MouseEventHandler(this.FullKeyBoard1MouseDown);
			this.fullKeyBoard1.MouseMove += new MouseEventHandler(this.FullKeyBoard1MouseMove);
			// 
			// FrmKeyBoard
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(962, 321);
			this.Controls.Add(this.panelEx1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.ImeMode = ImeMode.Disable;
			this.Name = "FrmKeyBoard";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "FrmKeyBoard";
			this.Activated += new EventHandler(this.FrmKeyBoard_Activated);
			this.Load += new EventHandler(this.FrmKeyBoard_Load);
			this.panelEx1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
