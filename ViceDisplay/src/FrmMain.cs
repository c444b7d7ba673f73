using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;

namespace ViceDisplay
{
    /// <summary>
    /// 顾客副屏：左侧本单明细与合计，右侧轮播图片与广告，顶部称重信息。主程序经 IPC 发来明细，
    /// 主程序退出时副屏随之关闭。
    /// </summary>
    public partial class FrmMain : Form
    {
        private SettingParam _setting;
        private PlStyle1607_Custom _style;
        private List<ViceItem> _items = new List<ViceItem>();
        private decimal _totalAmt;

        public FrmMain()
        {
            InitializeComponent();
        }

        void FrmMain_Load(object sender, EventArgs e)
        {
            // Settings must be loaded before they are read; if loading fails to produce them, the
            // null check below closes the form.
            SettingManager.GetSettingManager().LoadSetting();
            _setting = SettingManager.GetSettingManager().Setting;
            // 未启用副屏则直接关闭
            if (_setting == null || !_setting.IsUseVice)
            {
                this.Close();
                return;
            }
            // 副屏显示在最后一块屏幕上
            Screen[] screens = Screen.AllScreens;
            // The last entry of AllScreens is used. With a single monitor that is the primary
            // screen, so the form then covers it.
            this.Bounds = screens[screens.Length - 1].Bounds;

            // The style takes the same width and row height as the controls below, so text layout
            // and panel sizes agree.
            _style = new PlStyle1607_Custom(_setting.LeftWidth, _setting.LeftItemHeight, _setting.LeftItemFontSize);
            this.plLeft.Width = _setting.LeftWidth;
            this.dgvItems.RowTemplate.Height = _setting.LeftItemHeight;
            this.plTotal.Height = _style.PlPay_plTotal_Height;
            this.plWeight.Height = _setting.TopWeightInfoHeight;
            this.lblWelcome.Text = _setting.WelcomeMsg;
            // Each box is shown only when its picture actually loaded; a bad or missing path hides
            // it.
            this.picLogo.Visible = ShowPicture(this.picLogo, _setting.LogoPath);
            this.picQRCode.Visible = ShowPicture(this.picQRCode, _setting.QRCodePath);
            if (File.Exists(_setting.BkgPicPath))
            {
                this.dgvItems.BackgroundImage = Image.FromFile(_setting.BkgPicPath);
            }
            // With full-screen play and no items yet, this hides the list, weight bar and advert
            // before the first sale arrives.
            RefreshLayout();

            // The main program reaches ViceObject through this named IPC port. The commands it
            // sends are queued and read by tmrIpc_Tick on the form thread.
            Hashtable channelProps = new Hashtable();
            channelProps["portName"] = StartParam.IpcPortName;
            BinaryServerFormatterSinkProvider sinkProvider = new BinaryServerFormatterSinkProvider();
            sinkProvider.TypeFilterLevel = TypeFilterLevel.Low;
            ChannelServices.RegisterChannel(new IpcServerChannel(channelProps, sinkProvider), false);
            // Singleton mode means every call from the main program lands on one shared ViceObject
            // instance.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(ViceObject), StartParam.IpcServerUri, WellKnownObjectMode.Singleton);

            // PlayPicSpeed is in seconds, so 2.5 gives 2500 ms. A value that yields less than 1 ms
            // makes the Timer throw ArgumentOutOfRangeException.
            this.tmrPlay.Interval = (int)(_setting.PlayPicSpeed * 1000);
            // The first tick is run by hand so a picture and advert show at once, not after one
            // interval.
            tmrPlay_Tick(this.tmrPlay, EventArgs.Empty);
            this.tmrPlay.Start();
            this.tmrIpc.Start();
            this.tmrProcess.Start();
        }

        /// <summary>
        /// 全屏播放时，本单没有明细则图片占满整个窗口
        /// </summary>
        private void RefreshLayout()
        {
            // Full-screen play applies only while the sale has no items.
            bool fullScreen = _setting.IsFullScreenPlay && _items.Count == 0;
            this.plLeft.Visible = _setting.IsShowItemList && !fullScreen;
            this.plWeight.Visible = _setting.ShowWeightInfo && !fullScreen;
            // The advert label stays hidden while its text is empty.
            this.lblAdvert.Visible = !string.IsNullOrEmpty(this.lblAdvert.Text) && !fullScreen;
        }

        private static bool ShowPicture(PictureBox pictureBox, string path)
        {
            // On failure the box keeps its current image; callers use the result to decide
            // visibility.
            if (!SISString.CheckPic(path) || !File.Exists(path))
            {
                return false;
            }
            // The new image is assigned before the old one is disposed, so the box never holds a
            // disposed image.
            Image old = pictureBox.Image;
            pictureBox.Image = Image.FromFile(path);
            if (old != null)
            {
                old.Dispose();
            }
            return true;
        }

        /// <summary>
        /// 轮播下一张图片（视频需要本程序没有的播放器，跳过）与下一条广告
        /// </summary>
        void tmrPlay_Tick(object sender, EventArgs e)
        {
            // At most one try per list entry, so a list where nothing loads ends after one pass.
            // An empty list leaves the picture as it was.
            for (int i = 0; i < _setting.PlayFileList.Count; i++)
            {
                if (ShowPicture(this.picPlay, _setting.GetNextPlayFile()))
                {
                    break;
                }
            }
            // The advert is refreshed on every tick. Layout is then redone because the text may
            // have become empty.
            this.lblAdvert.Text = _setting.GetNextAdvert();
            RefreshLayout();
        }

        /// <summary>
        /// 在窗体线程上处理主程序发来的消息
        /// </summary>
        void tmrIpc_Tick(object sender, EventArgs e)
        {
            ViceCMD cmd;
            bool saleChanged = false;
            // All queued commands are drained each tick, so only the last sale state survives.
            while ((cmd = ViceObject.GetViceCmd()) != null)
            {
                // Weight updates (type 2) never rebuild the grid. Every other type, including
                // unknown ones, does.
                saleChanged |= cmd.CMDType != 2;
                if (cmd.CMDType == 1)
                {
                    // Type 1 replaces the whole item list with the sent snapshot; a null list
                    // counts as an empty sale.
                    _items = cmd.Items ?? new List<ViceItem>();
                    _totalAmt = cmd.TotalAmt;
                    if (_setting.IsUseItemPic && _items.Count > 0)
                    {
                        // The newest item's picture is shown; if it fails to load, the current
                        // picture stays.
                        ShowPicture(this.picPlay, _items[_items.Count - 1].PicPath);
                    }
                }
                else if (cmd.CMDType == 2)
                {
                    this.lblWeight.Text = cmd.CMDValue;
                }
                else if (cmd.CMDType == 3)
                {
                    _items = new List<ViceItem>();
                    _totalAmt = 0;
                }
            }
            // 明细只在本次取完消息后重建一次
            if (saleChanged)
            {
                // Rows carry no values. The text is drawn in dgvItems_CellPainting from _items, so
                // the row count must equal _items.Count.
                this.dgvItems.Rows.Clear();
                if (_items.Count > 0)
                {
                    this.dgvItems.Rows.Add(_items.Count);
                    // Scrolls so the last added item is visible.
                    this.dgvItems.FirstDisplayedScrollingRowIndex = _items.Count - 1;
                }
                // The total is painted from _totalAmt in plTotal_Paint, so the panel must be
                // redrawn after it changes.
                this.plTotal.Invalidate();
                RefreshLayout();
            }
        }

        /// <summary>
        /// 主程序退出后关闭副屏
        /// </summary>
        void tmrProcess_Tick(object sender, EventArgs e)
        {
            bool exited;
            try
            {
                // GetProcessById throws ArgumentException when no process has that id, which is
                // taken as the main program having exited.
                exited = Process.GetProcessById(StartParam.ProcessId).HasExited;
            }
            catch (ArgumentException)
            {
                exited = true;
            }
            if (exited)
            {
                this.Close();
            }
        }

        void dgvItems_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells (index -1) and rows with no matching item fall back to default
            // painting.
            if (e.RowIndex < 0 || e.RowIndex >= _items.Count)
            {
                return;
            }
            ViceItem item = _items[e.RowIndex];
            // False paints the normal background, not the selection highlight.
            e.PaintBackground(e.ClipBounds, false);
            // 上半行：序号、品名（后缀）；下半行：单价、数量、金额
            PaintFunc.RePaint(e.Graphics, 0, e.CellBounds, new List<PaintModel>() {
                new PaintModel() { Text = (e.RowIndex + 1).ToString(), TextStyle = _style.DgvItems_ItemIndex_Style },
                new PaintModel() { Text = item.Name, TextStyle = _style.DgvItems_ItemName_Style, PaddingRight = (int)_style.DgvItems_ItemIndex_Style.Width,
                    AffixModel = string.IsNullOrEmpty(item.Affix) ? null : new PaintModel() { Text = item.Affix, TextStyle = _style.DgvItems_ItemNameAffix_Style } }
            });
            // The second line starts after the index column; with index width 30 it begins at x
            // 30.
            PaintFunc.RePaint(e.Graphics, _style.DgvItems_ItemIndex_Style.Width, e.CellBounds, new List<PaintModel>() {
                new PaintModel() { Text = item.Price.ToString("0.00"), TextStyle = _style.DgvItems_ItemPrice_Style },
                new PaintModel() { Text = "x" + item.Qty.ToString("0.###"), TextStyle = _style.DgvItems_ItemQty_Style },
                new PaintModel() { Text = item.Amount.ToString("0.00"), TextStyle = _style.DgvItems_ItemAmt_Style }
            });
            using (Pen pen = new Pen(_style.RowSeparatorLineColor))
            {
                // Bottom - 1 keeps the separator inside the cell, where the next row cannot paint
                // over it.
                e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
            }
            // Handled stops the grid from drawing its own cell content over this.
            e.Handled = true;
        }

        void plTotal_Paint(object sender, PaintEventArgs e)
        {
            // _style is null when Load closed the form early, yet the panel can still be painted.
            if (_style == null)
            {
                return;
            }
            // The title takes a fixed 60 and the amount, as a percent of 1, gets the rest of the
            // width.
            PaintFunc.RePaint(e.Graphics, 0, this.plTotal.ClientRectangle, new List<PaintModel>() {
                new PaintModel() { Text = "合计", TextStyle = _style.PlPay_plTotal_Title_Style },
                new PaintModel() { Text = _totalAmt.ToString("0.00"), TextStyle = _style.PlTotal_Amt_Style }
            });
        }
    }
}
