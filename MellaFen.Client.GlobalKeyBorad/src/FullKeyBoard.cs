/*
 * An on-screen keyboard control that turns taps on its buttons into real keystrokes, posted with
 * keybd_event to whichever window has input focus. The constructor reads the live Caps Lock state,
 * sets every button's label case and letter font to match, gives standard-size keys their idle
 * background image, and wires each button's click and mouse handlers. Button_Click maps the
 * button's Name to a Windows virtual-key code and sends a press followed by a release. The mouse
 * down and up handlers swap each key between its pressed and idle images. The close button
 * disposes the KeyBoardManager instance and closes the hosting form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MellaFen.Client.GlobalKeyBorad
{
    public partial class FullKeyBoard : UserControl
    {
        #region 导入API函数

        /// <summary>
        /// Import of the window-data accessor; with SetWindowLong below, it reads or writes a
        /// 32-bit window value, such as a style, selected by index.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIdex);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        ///  <summary>
         ///  当调用该函数时，系统会合成一个击键，该击键将被放在Windows操作系统的键击缓冲区中．
         ///  系统会合成一个击键，该击键将被放在系统键击缓冲区中，
         ///  或者使用由该函数的最近一次调用已进入缓冲区的击键信息填充当前的键盘事件。
         /// </summary>
         /// <param name="bVK">指定一个虚拟键代码，它的取值范围是1->254；
         /// 你能在MSDN中搜索“Virtual-Key Codes”找到下面列出的虚拟键所对应的虚拟键代码</param>
        /// <param name="bScan">
        /// 指定硬件扫描码，该扫描码`基于键盘的类型`，对于不同的键击动作，该扫描码会有所不同。
        /// </param>
        /// <param name="dwFlags">
        /// 它指定了函数的各个不同操作，具体取决于这个标志值的组合。
        /// 你可以指定下面集中标志中的一个或者多个
        /// KEYEVENTF_EXTENDEDKEY  :  指定如果是在增强键盘上的键，那么扫描码的前缀为E0
        /// 				          （224，这些额外增加的键包括在101或104键盘上的<num pad>、<ins><del>）
        /// KEYEVENTF_KEYUP		  :  该标志被设置就代表键被释放
        /// 如果没设置，就代表键被按下
        /// </param>
        /// <param name="dwExtraInfo">指定与键击关联的32位附加值</param>
        [DllImport("User32.dll")]
        public static extern void keybd_event(Byte bVK, Byte bScan, Int32 dwFlags, Int32 dwExtraInfo);

        /// <summary>
         /// 取得所有虚拟键的当前状态
         /// 它将虚拟键的信息拷贝到参数pbKeyState中，该参数必须足以容纳所有的虚拟键
         /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetKeyboardState(byte[] pbKeyState);

        /// <summary>
        /// Import that translates between virtual-key codes, scan codes and characters, depending
        /// on uMapType.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern UInt32 MapVirtualKey(UInt32 uCode, UInt32 uMapType);
        #endregion
        /// <summary>
        /// Reads the current system Caps Lock toggle on every access rather than caching it, so it
        /// always reflects the last synthesized or physical Caps Lock press.
        /// </summary>
        public static bool isUp
        {
            get
            {
                if (System.Console.CapsLock)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// InitializeComponent must run first, because the loop below walks the Controls collection
        /// that it fills.
        /// </summary>
        public FullKeyBoard()
        {
           
            InitializeComponent();
            if (isUp)
            {
                this.CapsLock.Text = "小写";
               
            }
            else
            {
                this.CapsLock.Text = "大写";
            }
            // Only ButtonForPos children are adjusted and wired; any other kind of child control
            // is skipped.
            foreach (System.Windows.Forms.Control control in Controls)
            {
                if (control is SISS.ExControls.ButtonForPos)
                {
                    SISS.ExControls.ButtonForPos button = control as SISS.ExControls.ButtonForPos;
                    // ToUpper and ToLower change only the Latin labels. Chinese labels such as the
                    // ones on CapsLock and Enter come through unchanged.
                    if (isUp)
                    {
                        button.MyText = button.MyText.ToUpper();
                        // Digits and the dot key are tagged "number", and Enter and CapsLock are
                        // tagged "Font". Only the untagged letter keys switch font size: 26 px
                        // when upper case, 30 px when lower case.
                        if (button.Tag==null)
                        {
                            button.MyFont = new Font("微软雅黑", 26F, FontStyle.Regular, GraphicsUnit.Pixel);
                        }

                    }
                    else
                    {
                        button.MyText = button.MyText.ToLower();
                        if (button.Tag == null)
                        {
                            button.MyFont = new Font("微软雅黑", 30F, FontStyle.Regular, GraphicsUnit.Pixel);
                        }

                    }
                    // A width of 63 identifies the single-width keys (letters, digits, dot). Wider
                    // keys (82 or 126) keep the images the designer assigned.
                    if (button.Width==63)
                    {
                        button.BackgroundImage = Properties.Resources.btnS_;
                        button.BackgroundImageLayout = ImageLayout.Center;
                    }
                    // Every ButtonForPos, including btnClose, is routed through Button_Click. A
                    // name with no matching case falls through to default and sends nothing.
                    button.Click += new EventHandler(Button_Click);
                    // DoubleClick also goes to Button_Click, so a double click is handled as a key
                    // press too.
                    button.DoubleClick += new EventHandler(Button_Click);
                    // The mouse down and up handlers only change images; the key itself is sent
                    // from the click handlers.
                    button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnMouseDown_Click);
                    button.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnMouseUp_Click);
                }

            }
          
        }
        /// <summary>
        /// The switch keys on the control's Name, not on its visible text. Renaming a button in the
        /// designer silently stops it from typing.
        /// </summary>
        void Button_Click(object sender, EventArgs e)
        {

            SISS.ExControls.ButtonForPos button = sender as SISS.ExControls.ButtonForPos;
            switch (button.Name)
            {
                case "Tlide":

                    // Codes are standard Windows virtual-key values. 48–57 are the digits, 65–90
                    // the letters, and 186–222 the punctuation keys.
                    addNumkeyINput(192);
                    break;
                case "btn1":

                    // Example: tapping btn1 calls addNumkeyINput(49), which sends key-down then
                    // key-up for the '1' key.
                    addNumkeyINput(49);
                    break;
                case "btn2":

                    addNumkeyINput(50);
                    break;
                case "btn3":

                    addNumkeyINput(51);
                    break;
                case "btn4":

                    addNumkeyINput(52);
                    break;
                case "btn5":

                    addNumkeyINput(53);
                    break;
                case "btn6":
                    addNumkeyINput(54);
                    break;
                case "btn7":

                    addNumkeyINput(55);
                    break;
                case "btn8":

                    addNumkeyINput(56);
                    break;
                case "btn9":

                    addNumkeyINput(57);
                    break;
                case "btn0":

                    addNumkeyINput(48);
                    break;
                case "minus":

                    addNumkeyINput(189);
                    break;
                case "plus":

                    addNumkeyINput(187);
                    break;
                case "Backspace":

                    // Backspace sends code 8; Tab, Enter and Space below send 9, 13 and 32.
                    AddKeyBoardINput(8);
                    break;
                case "Tab":
                   
                    AddKeyBoardINput(9);
                    break;
                case "Q":
                    
                    // Letter keys send a single code whatever their displayed case. The target
                    // window decides the case from the system Caps Lock state, not from this
                    // control's labels.
                    AddKeyBoardINput(81);
                    break;
                case "W":

                    AddKeyBoardINput(87);
                    break;
                case "E":

                    AddKeyBoardINput(69);
                    break;
                case "R":
                    
                    AddKeyBoardINput(82);
                    break;
                case "T":
                    AddKeyBoardINput(84);
                    break;
                case "Y":
                    
                    AddKeyBoardINput(89);
                    break;
                case "U":

                    AddKeyBoardINput(85);
                    break;
                case "I":

                    AddKeyBoardINput(73);
                    break;
                case "O":

                    AddKeyBoardINput(79);
                    break;
                case "P":

                   
                    AddKeyBoardINput(80);
                    break;
                case "OpenCrulyBrace":

                    addNumkeyINput(219);
                    break;
                case "EndCrultBrace":

                    addNumkeyINput(221);
                    break;
                case "OR":
                  
                    addNumkeyINput(220);
                    break;
                case "CapsLock":
                   
                    // isUp is read here before code 20 is sent further down, so it still holds the
                    // old state. Each branch therefore sets labels and fonts for the state Caps
                    // Lock is about to enter. For example, if Caps Lock is off, the labels go
                    // upper case and the key then turns Caps Lock on.
                    if (isUp)
                    {
                        // This sets Text, while the label drawn on the button comes from MyText,
                        // which the loop below handles.
                        button.Text = "大写";
                    }
                    else
                    {
                        button.Text = "小写";
                    }
                   
                    foreach (System.Windows.Forms.Control control in Controls)
                    {
                        if (control is SISS.ExControls.ButtonForPos)
                        {
                            SISS.ExControls.ButtonForPos btn = control as SISS.ExControls.ButtonForPos;
                            if (isUp)
                            {
                                btn.MyText = btn.MyText.ToLower();
                                if (btn.Tag == null)
                                {
                                    btn.MyFont = new Font("微软雅黑", 30F, FontStyle.Regular, GraphicsUnit.Pixel);
                                }

                            }
                            else
                            {
                                btn.MyText = btn.MyText.ToUpper();
                                if (btn.Tag == null)
                                {
                                    btn.MyFont = new Font("微软雅黑", 26F, FontStyle.Regular, GraphicsUnit.Pixel);
                                }
                                
                            }
                        }

                    }
                    // The Caps Lock keystroke is sent after the relabelling. Moving it before the
                    // loop would reverse which branch each read of isUp selects.
                    AddKeyBoardINput(20);
                    break;
                case "A":
                   
                    AddKeyBoardINput(65);
                    break;
                case "S":
                  
                    AddKeyBoardINput(83);
                    break;
                case "D":
                  
                    AddKeyBoardINput(68);
                    break;
                case "F":
                    
                    AddKeyBoardINput(70);
                    break;
                case "G":
                    AddKeyBoardINput(71);
                    break;
                case "H":
                    AddKeyBoardINput(72);
                    break;
                case "J":
                   
                    AddKeyBoardINput(74);
                    break;
                case "K":
                   

                    AddKeyBoardINput(75);
                    break;
                case "L":
                   
                    AddKeyBoardINput(76);
                    break;
                case "Colon":

                    addNumkeyINput(186);
                    break;
                case "DoubleInvertedComma":

                    addNumkeyINput(222);
                    break;
                case "Enter":
                   
                    AddKeyBoardINput(13);
                    break;
                case "Z":
                    
                    AddKeyBoardINput(90);
                    break;
                case "X":
                   
                    AddKeyBoardINput(88);
                    break;
                case "C":
                   
                    AddKeyBoardINput(67);
                    break;
                case "V":
                    
                    AddKeyBoardINput(86);
                    break;
                case "B":
                    AddKeyBoardINput(66);
                    break;
                case "N":
                    
                    AddKeyBoardINput(78);
                    break;
                case "M":
                  
                    AddKeyBoardINput(77);
                    break;
                case "LessThan":
                   

                    addNumkeyINput(188);
                    break;
                case "GreaterThan":
                   
                    // This button shows "." and sends the period key code, 190. Without Shift
                    // held, that types a full stop.
                    addNumkeyINput(190);
                    break;
                case "Question":
                   
                    addNumkeyINput(191);
                    break;
                case "SpaceBar":
                    
                    AddKeyBoardINput(32);
                    break;
                case "pageUp":
                   
                    AddKeyBoardINput(33);
                    break;
                case "pageDown":
                   
                    AddKeyBoardINput(34);
                    break;
                // Hiding only removes this control from view; it does not dispose it or close the
                // form.
                case "Close":
                    this.Visible = false;
                    break;
                default:
                   
                    break;
            }
        }

        /// <summary>
        /// sender is compared by reference with the four wide keys. Each one gets its pressed
        /// image, the resource name without the trailing underscore.
        /// </summary>
        protected void BtnMouseDown_Click(object sender, MouseEventArgs e)
        {
            if (sender.Equals(btnClose))
            {
                btnClose.BackgroundImage = Properties.Resources.btnDown;
            }
            else if (sender.Equals(Enter))
            {
                Enter.BackgroundImage = Properties.Resources.btnEnter;
            }
            else if (sender.Equals(Backspace))
            {
                Backspace.BackgroundImage = Properties.Resources.btnDelete;
            }
            else if (sender.Equals(CapsLock))
            {
                CapsLock.BackgroundImage = Properties.Resources.btnM;
            }
            else
            {
                // Any other sender is treated as a ButtonForPos. Only 63-wide keys get the shared
                // pressed image.
                SISS.ExControls.ButtonForPos button = sender as SISS.ExControls.ButtonForPos;
                if (button.Width==63)
                {

                    button.BackgroundImage = Properties.Resources.btnS;
                }
            }
            
        }

        /// <summary>
        /// This mirrors BtnMouseDown_Click, putting back the underscore-suffixed idle images that
        /// the designer and constructor assign.
        /// </summary>
        protected void BtnMouseUp_Click(object sender, MouseEventArgs e)
        {
            if (sender.Equals(btnClose))
            {
                btnClose.BackgroundImage = Properties.Resources.btnDown_;
            }
            else if (sender.Equals(Enter))
            {
                Enter.BackgroundImage = Properties.Resources.btnEnter_;
            }
            else if (sender.Equals(Backspace))
            {
                Backspace.BackgroundImage = Properties.Resources.btnDelete_;
            }
            else if (sender.Equals(CapsLock))
            {
                CapsLock.BackgroundImage = Properties.Resources.btnM_;
            }
            else
            {
                SISS.ExControls.ButtonForPos button = sender as SISS.ExControls.ButtonForPos;
                if (button.Width == 63)
                {

                    button.BackgroundImage = Properties.Resources.btnS_;
                }
            }
        }
        /// <summary>
        /// Sends one full keystroke: key-down with flags 0, then key-up. Both calls pass scan code
        /// 0 and no extra info, so the system works from the virtual-key code alone.
        /// </summary>
        private static void addNumkeyINput(Byte input)
        {
            keybd_event(input, 0, 0, 0);
            // Without the release event, the key would stay logically held down in the system's
            // keyboard state.
            keybd_event(input, 0, (int)KeyBoardEvent.KEYEVENTF_KEYUP, 0);
        }
        /// <summary>
        /// Same down-then-up sequence as addNumkeyINput. Button_Click uses both, choosing by key
        /// group.
        /// </summary>
        private static void AddKeyBoardINput(Byte input)
        {
            keybd_event(input, 0, 0, 0);
            keybd_event(input, 0, (int)KeyBoardEvent.KEYEVENTF_KEYUP, 0);
        }


        /// <summary>
        /// Disposes the object returned by KeyBoardManager.GetKeyBoardManager(), then closes the
        /// form that contains this control.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                KeyBoardManager.GetKeyBoardManager().Dispose();
                // FindForm returns null when the control is not on a form. The resulting
                // NullReferenceException is caught below.
                this.FindForm().Close();
            }
            catch (Exception ex)
            {
                // Any failure during dispose or close is shown to the user in a message box
                // instead of propagating out of the click event.
                MessageBox.Show(ex.Message);
            }
        }

       
        
    }
}
