using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MellaFen.Client.GlobalKeyBorad;
using SISS.ExControls;
using Xunit;

namespace MellaFen.Tests
{
    public class KeyBoardTests
    {
        /// <summary>
        /// Throws InvalidCastException if the named control is not a ButtonForPos.
        /// </summary>
        static ButtonForPos Key(Control keyboard, string name)
        {
            return (ButtonForPos)keyboard.Controls[name];
        }

        [Fact]
        public void StartsAtThePositionItIsGiven()
        {
            using (var helper = new Child("MellaFen.Client.GlobalKeyBorad.exe", "\"123,234\""))
            {
                string geometry = null;
                // The geometry is captured inside the lambda so the asserts below check the last
                // xdotool output, not a fresh one; --sync makes xdotool wait for the window to
                // appear.
                Assert.True(TestUtil.WaitUntil(() => (geometry = TestUtil.Xdotool("search --sync --onlyvisible --name FrmKeyBoard getwindowgeometry")).Contains("Position")));
                Assert.Contains("Position: 123,234", geometry);
                Assert.Contains("Geometry: 962x321", geometry);
            }
        }

        [Fact]
        public void APositionItCannotReadKeepsTheDesigners()
        {
            // Only a comma-separated pair of integers moves the form: a semicolon or a non-number
            // leaves the designer's location.
            Assert.Equal(new Point(40, 50), new FrmKeyBoard(new[] { "40,50" }).Location);
            Point designer = new FrmKeyBoard(new string[0]).Location;
            Assert.Equal(designer, new FrmKeyBoard(new[] { "40;50" }).Location);
            Assert.Equal(designer, new FrmKeyBoard(new[] { "a,50" }).Location);
        }

        [Fact]
        public void AKeyClickSendsItsKeyDownAndUp()
        {
            var keyboard = new FullKeyBoard();
            string output = TestUtil.NativeOutput(() => TestUtil.Raise(Key(keyboard, "Q"), "OnClick", EventArgs.Empty));
            // 81 is the Windows virtual-key code for Q; a click sends exactly one down and one up.
            Assert.Equal("keybd_event 81 down\nkeybd_event 81 up\n", output);

            // The middle row's letter keys, left to right.
            int top = Key(keyboard, "A").Top;
            // Only single-letter captions are kept, so other keys sharing the row's Top are left
            // out.
            var row = keyboard.Controls.OfType<ButtonForPos>().Where(k => k.Top == top && k.MyText.Length == 1 && char.IsLetter(k.MyText[0])).OrderBy(k => k.Left);
            Assert.Equal("asdfghjkl", string.Concat(row.Select(k => k.MyText)));
        }

        [Fact]
        public void CapsRelabelsTheKeysAndSendsCaps()
        {
            var keyboard = new FullKeyBoard();
            Assert.Equal("q", Key(keyboard, "Q").MyText);
            Assert.Equal("大写", Key(keyboard, "CapsLock").Text);

            string output = TestUtil.NativeOutput(() => TestUtil.Raise(Key(keyboard, "CapsLock"), "OnClick", EventArgs.Empty));

            Assert.Equal("keybd_event 20 down\nkeybd_event 20 up\n", output);
            Assert.Equal("Q", Key(keyboard, "Q").MyText);
            Assert.Equal("小写", Key(keyboard, "CapsLock").Text);
        }

        [Fact]
        public void DraggingMovesTheWindowWithTheGrabPoint()
        {
            var form = new FrmKeyBoard(new[] { "0,0" });
            var keyboard = TestUtil.Field<FullKeyBoard>(form, "fullKeyBoard1");
            // The grab point is (30,10) inside the keyboard, so a cursor at (500,400) should put
            // the form at 500-30, 400-10 = (470,390).
            TestUtil.Raise(keyboard, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 30, 10, 0));
            Cursor.Position = new Point(500, 400);
            // Moving the cursor is not instant; without this wait OnMouseMove could read the old
            // position.
            Assert.True(TestUtil.WaitUntil(() => Control.MousePosition == new Point(500, 400)));

            TestUtil.Raise(keyboard, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));

            Assert.Equal(new Point(470, 390), form.Location);
        }

        [Fact]
        public void TheCloseKeyEndsTheHelper()
        {
            using (var helper = new Child("MellaFen.Client.GlobalKeyBorad.exe", "\"0,0\""))
            {
                Assert.True(TestUtil.WaitUntil(() => TestUtil.Xdotool("search --onlyvisible --name FrmKeyBoard") != ""));
                // The middle of the close key, whose designer bounds are (30,210) to (112,304).
                TestUtil.Xdotool("mousemove --sync 71 257 click 1");
                // Allows up to 10 seconds for the helper to exit after the click.
                Assert.True(helper.Process.WaitForExit(10000));
            }
        }

        [Fact]
        public void ThePosStartsMovesHidesShowsAndEndsTheKeyboard()
        {
            // A blank server argument makes the display that the stand-in starts end at once.
            using (var pos = new Child("PosStandIn.exe", "HBPOSEV9 \" \""))
            {
                Assert.StartsWith("display:", pos.Next());
                // Before "kb start", a move reports Send False because no keyboard is running yet.
                Assert.Equal("keyboard: Send False", pos.Say("kb move 10,10"));

                Assert.Equal("keyboard: InitKeyBoard 0", pos.Say("kb start 50,60"));
                Assert.True(TestUtil.WaitUntil(() => TestUtil.Xdotool("search --onlyvisible --name FrmKeyBoard") != ""));

                Assert.Equal("keyboard: Send True", pos.Say("kb move 300,400"));
                Assert.True(TestUtil.WaitUntil(() => TestUtil.Xdotool("search --name FrmKeyBoard getwindowgeometry").Contains("Position: 300,400")));
                Assert.Equal("keyboard: Send True", pos.Say("kb hide"));
                Assert.True(TestUtil.WaitUntil(() => TestUtil.Xdotool("search --onlyvisible --name FrmKeyBoard") == ""));
                Assert.Equal("keyboard: Send True", pos.Say("kb show"));
                Assert.True(TestUtil.WaitUntil(() => TestUtil.Xdotool("search --onlyvisible --name FrmKeyBoard") != ""));

                Assert.Equal("keyboard: Dispose", pos.Say("kb end"));
                // "kb end" must end the helper process itself, not just hide its window.
                Assert.True(TestUtil.WaitUntil(() => System.Diagnostics.Process.GetProcessesByName("MellaFen.Client.GlobalKeyBorad").Length == 0));
            }
        }
    }
}
