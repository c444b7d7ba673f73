using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using MySqlConnector;
using ViceDisplay;
using Xunit;

namespace MellaFen.Tests
{
    /// <summary>
    /// Each test gets its own XML, ini and SQLite files, and a new vice_param table in the
    /// server database (MariaDB on loopback; VICE_TEST_SERVER overrides the connection string).
    /// </summary>
    public class SettingTests
    {
        /// <summary>
        /// VICE_TEST_SERVER, when set, replaces the default loopback connection string.
        /// </summary>
        internal static readonly string Server = Environment.GetEnvironmentVariable("VICE_TEST_SERVER") ?? "Server=localhost;Database=vice_test;User ID=vice;Password=vice";
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own directory.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "vice" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Points every StartParam path at this test's files and recreates vice_param locally and
        /// on the server before each test.
        /// </summary>
        public SettingTests()
        {
            Directory.CreateDirectory(_dir);
            StartParam.XmlFilePath = Path.Combine(_dir, "ViceSetting.xml");
            StartParam.IniFilePath = Path.Combine(_dir, "legacy.ini");
            StartParam.LocalConnStr = "Data Source=" + Path.Combine(_dir, "item.db") + ";Emulator=True;Encoding=UTF8;";
            StartParam.ServerConnStr = Server;
            string schema = File.ReadAllText(Path.Combine(TestUtil.Dir, "src", "ViceParam.sql"));
            Execute(new SqliteConnection(StartParam.LocalConnStr), schema);
            // The server table outlives a test, so it is dropped and recreated.
            Execute(new MySqlConnection(Server), "DROP TABLE IF EXISTS vice_param;" + schema);
        }

        static void Execute(System.Data.Common.DbConnection connection, string sql)
        {
            using (connection)
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        static SettingParam Load(ProductVerType edition)
        {
            StartParam.ProductVer = edition;
            SettingManager.IsSettingChanged = true;
            SettingManager.GetSettingManager().LoadSetting();
            return SettingManager.GetSettingManager().Setting;
        }

        static int Save(ProductVerType edition, SettingParam param)
        {
            StartParam.ProductVer = edition;
            return SettingManager.GetSettingManager().SaveSetting(param);
        }

        static SettingParam Sample()
        {
            return new SettingParam
            {
                IsUseVice = true, IsUseItemPic = true, IsFullScreenPlay = true, IsShowItemList = false, ShowWeightInfo = true,
                PlayFileList = new List<string> { "/p/a.jpg", "/p/b.mp4" }, AdvertList = new List<string> { "广告一", "ad2" },
                BkgPicPath = "/p/bkg.png", QRCodePath = "/p/qr.png", LogoPath = "/p/logo.bmp", WelcomeMsg = "欢迎",
                PlayPicSpeed = 2.5m, LeftWidth = 300, LeftItemHeight = 60, LeftItemFontSize = 12, TopWeightInfoHeight = 90, DisplayOnTheSameScreen = true
            };
        }

        static void AssertCommon(SettingParam loaded)
        {
            Assert.True(loaded.IsUseVice);
            Assert.True(loaded.IsFullScreenPlay);
            Assert.False(loaded.IsShowItemList);
            Assert.Equal(new[] { "/p/a.jpg", "/p/b.mp4" }, loaded.PlayFileList);
            Assert.Equal(new[] { "广告一", "ad2" }, loaded.AdvertList);
            Assert.Equal("/p/bkg.png", loaded.BkgPicPath);
            Assert.Equal("/p/qr.png", loaded.QRCodePath);
            Assert.Equal("/p/logo.bmp", loaded.LogoPath);
            Assert.Equal("欢迎", loaded.WelcomeMsg);
            Assert.Equal(2.5m, loaded.PlayPicSpeed);
        }

        [Fact]
        public void Zm9FamilySavesAndLoadsThroughBothDatabasesAndXml()
        {
            Assert.Equal(0, Save(ProductVerType.BALV3, Sample()));
            Execute(new MySqlConnection(Server), "UPDATE vice_param SET param_value = '0' WHERE param_key = 'device_double_module'");

            var loaded = Load(ProductVerType.BALV3);

            AssertCommon(loaded);
            Assert.True(loaded.IsUseItemPic);
        }

        [Fact]
        public void Zm9FlagsComeFromTheServerWhenTheLocalDatabaseHoldsNone()
        {
            Assert.Equal(0, Save(ProductVerType.ZM9, Sample()));
            // With the local rows gone, the flags asserted below can only come from the server.
            Execute(new SqliteConnection(StartParam.LocalConnStr), "DELETE FROM vice_param");

            var loaded = Load(ProductVerType.ZM9);

            Assert.True(loaded.IsUseVice);
            Assert.True(loaded.IsUseItemPic);
            Assert.True(loaded.IsFullScreenPlay);
        }

        [Fact]
        public void TdEditionsKeepFlagsAndLayoutInTheLocalDatabase()
        {
            Assert.Equal(0, Save(ProductVerType.TDCY, Sample()));

            var loaded = Load(ProductVerType.TDCY);

            AssertCommon(loaded);
            Assert.True(loaded.ShowWeightInfo);
            Assert.True(loaded.DisplayOnTheSameScreen);
            Assert.Equal(new[] { 300, 60, 12, 90 }, new[] { loaded.LeftWidth, loaded.LeftItemHeight, loaded.LeftItemFontSize, loaded.TopWeightInfoHeight });
        }

        [Theory]
        [InlineData(ProductVerType.ISSYYTPROV3)]
        [InlineData(ProductVerType.ESHOP5)]
        [InlineData(ProductVerType.EBEAUTY5)]
        [InlineData(ProductVerType.STOREV8)]
        public void XmlEditionsKeepEverythingInTheXmlFile(ProductVerType edition)
        {
            Assert.Equal(0, Save(edition, Sample()));
            AssertCommon(Load(edition));
        }

        [Fact]
        public void Hbposev9IsAlwaysOnAndKeepsFullScreenPlay()
        {
            var param = Sample();
            param.IsUseVice = false;
            // IsUseVice is saved false yet must load true for this edition.
            Assert.Equal(0, Save(ProductVerType.HBPOSEV9, param));

            var loaded = Load(ProductVerType.HBPOSEV9);

            Assert.True(loaded.IsUseVice);
            Assert.True(loaded.IsFullScreenPlay);
        }

        [Theory]
        [InlineData(ProductVerType.ZM9, "device")]
        [InlineData(ProductVerType.SXPOS8, "device")]
        [InlineData(ProductVerType.EBEAUTY5, "pos")]
        public void TheLegacyIniListsAreReadWithoutXmlAndClearedAfterASave(ProductVerType edition, string section)
        {
            // Lines over 1024 bytes are kept whole: a long list is read and cleared, a long line elsewhere stays.
            string note = "note=" + new string('y', 3010);
            // The [other] section has its own player_list, which must survive; entries are trimmed
            // and empty ones between ampersands are dropped.
            File.WriteAllText(StartParam.IniFilePath, "[other]\nplayer_list=x.jpg\n" + note + "\n[" + section + "]\ndouble_module=1\nplayer_list=a.jpg& b.mp4 &&c.txt" + new string('&', 2000) + "\nadp_list= ad1&&ad2 \n");

            var loaded = Load(edition);

            Assert.Equal(new[] { "a.jpg", "b.mp4" }, loaded.PlayFileList);
            Assert.Equal(new[] { "ad1", "ad2" }, loaded.AdvertList);
            // double_module=1 sits in the section; only ZM9 loads IsUseVice false from it.
            Assert.Equal(edition != ProductVerType.ZM9, loaded.IsUseVice);

            Assert.Equal(0, Save(edition, Sample()));
#pragma warning disable 612
            // An empty result instead of the "none" default means the key is still there with an
            // empty value.
            Assert.Equal("", IniFile.GetLocalSysParam(section, "player_list", "none", StartParam.IniFilePath));
            Assert.Equal("", IniFile.GetLocalSysParam(section, "adp_list", "none", StartParam.IniFilePath));
            Assert.Equal("x.jpg", IniFile.GetLocalSysParam("other", "player_list", "none", StartParam.IniFilePath));
#pragma warning restore 612
            Assert.Contains(note, File.ReadAllLines(StartParam.IniFilePath));
            // Every remaining line is a section header or key=value, so clearing leaves no broken
            // fragments.
            Assert.All(File.ReadAllLines(StartParam.IniFilePath), line => Assert.True(line.StartsWith("[") || line.Contains("=")));
        }

        [Fact]
        public void SaveReturnsItsFailureCodes()
        {
            // A null parameter returns 1.
            Assert.Equal(1, SettingManager.GetSettingManager().SaveSetting(null));

            StartParam.ServerConnStr = "Server=localhost;Port=1;Database=none;User ID=none;Connection Timeout=2";
            // An unreachable server (port 1, 2-second timeout) returns 3, but the XML has already
            // been written.
            Assert.Equal(3, Save(ProductVerType.FSV9, Sample()));
            Assert.True(File.Exists(StartParam.XmlFilePath));

            // The XML is deleted first, so its absence below shows a local database failure (code
            // 2) stops the save before the XML is written.
            File.Delete(StartParam.XmlFilePath);
            StartParam.LocalConnStr = "Data Source=" + Path.Combine(_dir, "missing", "cloudpos.db");
            Assert.Equal(2, Save(ProductVerType.TDLS, Sample()));
            Assert.False(File.Exists(StartParam.XmlFilePath));
        }

        [Fact]
        public void VitalSettingReadsShowItemListFromXml()
        {
            // With no XML file yet, IsShowItemList reads true.
            Assert.True(SettingManager.GetSettingManager().LoadVitalSettingFromXML().IsShowItemList);
            // With the element present twice, the later 0 decides.
            File.WriteAllText(StartParam.XmlFilePath, "<ViceSetting><show_item_list>1</show_item_list><show_item_list>0</show_item_list></ViceSetting>");
            Assert.False(SettingManager.GetSettingManager().LoadVitalSettingFromXML().IsShowItemList);
        }

        [Fact]
        public void ErrorsAndInfoGoToTheDailyLogs()
        {
            string day = DateTime.Now.ToString("yyyyMMdd");
            // The unique directory in each message keeps it from matching text left by other runs.
            LogWriter.WriteErrLog(new InvalidOperationException("出错了 " + _dir));
            LogWriter.WriteInfoLog("信息 " + _dir);

            Assert.Contains("出错了 " + _dir, File.ReadAllText(Path.Combine(Application.StartupPath, "Log", "ViceErrLog", day + ".log")));
            Assert.Contains("信息 " + _dir, File.ReadAllText(Path.Combine(Application.StartupPath, "Log", day + "_ViceInfoLog.log")));
        }
    }
}
