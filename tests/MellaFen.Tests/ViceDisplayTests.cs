using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ViceDisplay;
using Xunit;

namespace MellaFen.Tests
{
    public class ViceDisplayTests
    {
        const string Args = "HBPOSEV9 server 01 0001 001 1001 {0} pos {1}";

        /// <summary>
        /// Each case has one bad argument: the last argument missing, a blank field, or a process
        /// id of -1 or x.
        /// </summary>
        [Theory]
        [InlineData("HBPOSEV9 server 01 0001 001 1001 1 pos")]
        [InlineData("HBPOSEV9 server 01 0001 \" \" 1001 1 pos ViceBadArgs")]
        [InlineData("HBPOSEV9 server 01 0001 001 1001 -1 pos ViceBadArgs")]
        [InlineData("HBPOSEV9 server 01 0001 001 1001 x pos ViceBadArgs")]
        public void BadArgumentsEndTheDisplayAtOnce(string args)
        {
            using (var display = new Child("ViceDisplay.exe", args))
            {
                Assert.True(display.Process.WaitForExit(10000));
                // No window named ViceDisplay may remain once the display has ended.
                Assert.Equal("", TestUtil.Xdotool("search --name ^ViceDisplay$"));
            }
        }

        [Fact]
        public void TheDisplayEndsWithTheMainPosProcess()
        {
            // The sleep process stands for the main pos process, and its id is what the display
            // watches.
            using (var pos = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false }))
            using (var display = new Child("ViceDisplay.exe", string.Format(Args, pos.Id, "ViceMainPos")))
            {
                // Waiting for the visible window first shows the later exit comes from killing
                // pos, not from a failed start.
                Assert.True(TestUtil.WaitUntil(() => TestUtil.Xdotool("search --onlyvisible --name ^ViceDisplay$") != ""));
                Assert.False(display.Process.HasExited);

                pos.Kill();

                Assert.True(display.Process.WaitForExit(10000));
            }
        }

        [Fact]
        public void TheScreenFromTheSettingsShowsTheSaleThePosSends()
        {
            // A fresh directory keeps this settings file apart from other runs.
            string dir = Path.Combine(Path.GetTempPath(), "vice" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            StartParam.XmlFilePath = Path.Combine(dir, "ViceSetting.xml");
            File.WriteAllText(StartParam.XmlFilePath, "<ViceSetting><welcome>测试欢迎</welcome><advert>特价</advert><double_fullscreen>1</double_fullscreen></ViceSetting>");
            StartParam.ProductVer = ProductVerType.HBPOSEV9;
            SettingManager.IsSettingChanged = true;

            // A blank server argument makes the display that the stand-in starts end at once; this
            // test's form takes its place on the stand-in's port.
            using (var pos = new Child("PosStandIn.exe", "HBPOSEV9 \" \""))
            {
                string[] started = pos.Next().Split(' ');
                StartParam.ProcessId = pos.Process.Id;
                StartParam.IpcPortName = started[started.Length - 1];
                // For example, process 4321 and the word srv give 4321srv01001.
                StartParam.IpcServerUri = pos.Process.Id + started[started.Length - 2] + "01" + "001";
                var form = new FrmMain();
                form.Show();
                var left = TestUtil.Field<Panel>(form, "plLeft");
                var items = TestUtil.Field<MyDataGridView>(form, "dgvItems");

                // double_fullscreen set to 1 places the form over the whole last screen.
                Assert.Equal(Screen.AllScreens.Last().Bounds, form.Bounds);
                Assert.Equal("测试欢迎", TestUtil.Field<Label>(form, "lblWelcome").Text);
                Assert.Equal("特价", TestUtil.Field<Label>(form, "lblAdvert").Text);
                // The item panel stays hidden until a sale line arrives.
                Assert.False(left.Visible);

                // 3.50 × 2 gives 7.00. The next line adds 6 × 1 for a total of 13.00.
                Assert.Equal("display: True total 7.00", pos.Say("line 可乐 3.50 2 促"));
                Assert.Equal("display: True total 13.00", pos.Say("line 面包 6 1"));
                // Rows are added asynchronously, so the count is polled.
                Assert.True(TestUtil.WaitUntil(() => items.RowCount == 2));
                Assert.True(left.Visible);
                Assert.Equal(248, left.Width);
                Assert.Equal(13m, TestUtil.Field<decimal>(form, "_totalAmt"));

                pos.Say("weight 1.250kg");
                Assert.True(TestUtil.WaitUntil(() => TestUtil.Field<Label>(form, "lblWeight").Text == "1.250kg"));

                // Ending the sale clears the rows and hides the panel again.
                pos.Say("end");
                Assert.True(TestUtil.WaitUntil(() => items.RowCount == 0));
                Assert.False(left.Visible);
                form.Dispose();
            }
        }
    }
}
