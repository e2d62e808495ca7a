/*
 * Tests run the program's entry point and its XML settings class against the stub dialogs and the
 * settings file next to the assembly. RunMain runs Main on an STA thread with an Application.Idle
 * handler that fills in and closes each dialog as it opens. It records what the password dialog
 * first showed and the texts of the LAN dialog's controls. The other tests call ReadXmlFile and
 * SaveXmlFile directly and check the file through Value. All tests share the one file at XmlPath,
 * so each test first deletes or overwrites it, and later steps in a test rely on what earlier
 * steps left there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TR3NET2008Lib;
using Xunit;

namespace IPAdminR1
{
    public class IPAdminR1Tests
    {
        //実行ファイルの横の設定ファイル
        static readonly string XmlPath = Path.Combine(Path.GetDirectoryName(typeof(xmlIPAdminR1).Assembly.Location), "IPAdminR1.xml");

        /// <summary>
        /// The file is loaded afresh on every call, so it reflects the latest save. A path that
        /// matches nothing gives null, which the last save test uses to show an element was not
        /// added.
        /// </summary>
        static string Value(string xpath)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(XmlPath);
            XmlNode xn = xmldoc.SelectSingleNode(xpath);
            return (xn == null) ? null : xn.InnerText;
        }

        //読み込んだ値：ipaddr、工場出荷時の利用はどちらも無効、LANインターフェースの種別はどちらもTR3Xシリーズ
        static void AssertReadsStored(xmlIPAdminR1 xmlsystem, string ipaddr)
        {
            Assert.True(xmlsystem.ReadXmlFile());
            Assert.Equal(ipaddr, xmlsystem.LANConfPsw.IPAddr);
            Assert.False(xmlsystem.LANConfPsw.DefaultPsw);
            Assert.False(xmlsystem.LANConfPsw.DefaultIPAddr);
            Assert.Equal(TR3_LANIFType.TR3XSeries, xmlsystem.LANConfPsw.LANIFType);
            Assert.Equal(TR3_LANIFType.TR3XSeries, xmlsystem.LANInitialConf.LANIFType);
        }

        /// <summary>
        /// Program.Main をSTAスレッドで実行する。パスワード入力ダイアログには answer を入力してOK（null ならキャンセル）、
        /// LAN設定ダイアログでは chosen を選んでOK。LAN設定ダイアログの表示文字列を返す（開かれなければ null）。
        /// </summary>
        static List<string> RunMain(LANConfPswInfo answer, TR3_LANIFType chosen, out LANConfPswInfo shown)
        {
            // conf stays null unless a LAN dialog is seen, which is how the cancel case proves
            // that dialog never opened.
            List<string> conf = null;
            LANConfPswInfo prompt = null;
            EventHandler idle = (s, e) =>
            {
                // ToList copies OpenForms, because closing a dialog can change that collection
                // while it is being looped over.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    TR3DlgLANConfPsw tdlcp = f as TR3DlgLANConfPsw;
                    TR3DlgLANConf tdlc = f as TR3DlgLANConf;
                    // Idle can fire again before a dialog with a result has closed. Without this
                    // skip, a second pass would overwrite prompt with the test's own answer.
                    if (f.DialogResult != DialogResult.None)
                    {
                        continue;
                    }
                    if (tdlcp != null)
                    {
                        // prompt is read before the answer is written, so shown holds what the
                        // program loaded into the dialog.
                        prompt = tdlcp.ctrlDATA;
                        if (answer != null) tdlcp.ctrlDATA = answer;
                        tdlcp.DialogResult = (answer != null) ? DialogResult.OK : DialogResult.Cancel;
                    }
                    else if (tdlc != null)
                    {
                        // The texts include the label built from the constructor's ipaddr, which
                        // tells the test which address the program passed to the LAN dialog.
                        conf = tdlc.Controls.Cast<Control>().Select(c => c.Text).ToList();
                        tdlc.LANInitialConf = new LANInitialConfInfo { LANIFType = chosen };
                        tdlc.DialogResult = DialogResult.OK;
                    }
                }
            };
            // Modal WinForms dialogs need an STA thread. Application.Idle is per thread, so the
            // handler is attached inside it and removed in finally. Invoke(null, null) only works
            // if the entry point takes no parameters.
            Thread t = new Thread(() =>
            {
                Application.Idle += idle;
                try { typeof(xmlIPAdminR1).Assembly.EntryPoint.Invoke(null, null); }
                finally { Application.Idle -= idle; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Join makes sure conf and prompt are complete before they are read.
            t.Join();
            shown = prompt;
            return conf;
        }

        [Fact]
        public void MainPromptsOpensConfigurationAndSaves()
        {
            // Deleting the file makes the program start from its built-in defaults.
            File.Delete(XmlPath);
            LANConfPswInfo shown;
            //入力されたIPアドレス
            List<string> conf = RunMain(new LANConfPswInfo { IPAddr = "127.0.0.1", Psw = "pw", DefaultIPAddr = false, DefaultPsw = false, LANIFType = TR3_LANIFType.TR3Series }, TR3_LANIFType.TR3XSeries, out shown);
            Assert.Contains("127.0.0.1", conf);
            Assert.Equal("127.0.0.1", Value("configuration/LANConfPswInfo/IPAddr"));
            // Booleans are stored as 0 or 1, and LANIFType is stored as its index, so TR3XSeries
            // is 1.
            Assert.Equal("0", Value("configuration/LANConfPswInfo/DefaultIPAddr"));
            Assert.Equal("1", Value("configuration/LANInitialConfInfo/LANIFType"));

            //工場出荷時IPアドレス（TR3Xシリーズ）：保存された値がダイアログに表示される
            conf = RunMain(new LANConfPswInfo { IPAddr = "127.0.0.1", Psw = "", DefaultIPAddr = true, DefaultPsw = true, LANIFType = TR3_LANIFType.TR3XSeries }, TR3_LANIFType.TR3XSeries, out shown);
            // shown holds the values saved by the first run, except that the entered password "pw"
            // is not shown again.
            Assert.Equal("127.0.0.1", shown.IPAddr);
            Assert.False(shown.DefaultIPAddr);
            Assert.Equal("", shown.Psw);
            Assert.Contains("192.168.0.1", conf);

            //キャンセル：LAN設定ダイアログは開かない
            conf = RunMain(null, TR3_LANIFType.TR3Series, out shown);
            // The password dialog is still shown. Cancelling it means the LAN dialog never opens.
            Assert.NotNull(shown);
            Assert.Null(conf);
        }

        [Fact]
        public void ReadXmlFileLoadsCreatesAndRepairs()
        {
            //保存された値の読込み
            File.WriteAllText(XmlPath, "<configuration><LANConfPswInfo><IPAddr>127.0.0.2</IPAddr><DefaultPsw>0</DefaultPsw><DefaultIPAddr>0</DefaultIPAddr><LANIFType>1</LANIFType></LANConfPswInfo>"
                + "<LANInitialConfInfo><LANIFType>1</LANIFType></LANInitialConfInfo></configuration>");
            xmlIPAdminR1 xmlsystem = new xmlIPAdminR1();
            AssertReadsStored(xmlsystem, "127.0.0.2");

            //ファイルが無ければ初期値で生成
            File.Delete(XmlPath);
            // With no file present, ReadXmlFile writes a default file and still returns true.
            xmlsystem = new xmlIPAdminR1();
            Assert.True(xmlsystem.ReadXmlFile());
            Assert.Equal("10.16.77.170", Value("configuration/LANConfPswInfo/IPAddr"));
            Assert.Equal("1", Value("configuration/LANConfPswInfo/DefaultPsw"));
            Assert.True(xmlsystem.LANConfPsw.DefaultIPAddr);

            //スキーマ違反（DefaultPsw が無い）：メモリの値で作り直して読み直す
            File.WriteAllText(XmlPath, "<configuration><LANConfPswInfo><IPAddr>127.0.0.3</IPAddr><DefaultIPAddr>0</DefaultIPAddr><LANIFType>1</LANIFType></LANConfPswInfo>"
                + "<LANInitialConfInfo><LANIFType>1</LANIFType></LANInitialConfInfo></configuration>");
            xmlsystem = new xmlIPAdminR1();
            Assert.True(xmlsystem.ReadXmlFile());
            Assert.Equal("127.0.0.3", Value("configuration/LANConfPswInfo/IPAddr"));
            Assert.Equal("1", Value("configuration/LANConfPswInfo/DefaultPsw"));
        }

        [Fact]
        public void SaveXmlFileWritesMemoryValues()
        {
            //ファイルが無ければメモリの値で生成
            File.Delete(XmlPath);
            // With no file present, SaveXmlFile creates one from the in-memory values.
            xmlIPAdminR1 xmlsystem = new xmlIPAdminR1();
            xmlsystem.LANConfPsw = new LANConfPswInfo { IPAddr = "127.0.0.4", DefaultPsw = true, DefaultIPAddr = true };
            xmlsystem.SaveXmlFile();
            Assert.Equal("127.0.0.4", Value("configuration/LANConfPswInfo/IPAddr"));

            //既存の要素の値を差し替える
            xmlsystem.LANConfPsw = new LANConfPswInfo { IPAddr = "127.0.0.5", DefaultPsw = false, DefaultIPAddr = false, LANIFType = TR3_LANIFType.TR3XSeries };
            xmlsystem.LANInitialConf = new LANInitialConfInfo { LANIFType = TR3_LANIFType.TR3XSeries };
            xmlsystem.SaveXmlFile();
            // A new instance reads the file from disk, so the check covers what was written rather
            // than the saver's memory.
            xmlIPAdminR1 reread = new xmlIPAdminR1();
            AssertReadsStored(reread, "127.0.0.5");

            //無い要素は追加しない
            File.WriteAllText(XmlPath, "<configuration><LANConfPswInfo><IPAddr>x</IPAddr></LANConfPswInfo></configuration>");
            // Only elements that already exist are overwritten. DefaultPsw and LANInitialConfInfo
            // stay absent, as the null results show.
            xmlsystem.SaveXmlFile();
            Assert.Equal("127.0.0.5", Value("configuration/LANConfPswInfo/IPAddr"));
            Assert.Null(Value("configuration/LANConfPswInfo/DefaultPsw"));
            Assert.Null(Value("configuration/LANInitialConfInfo"));
        }
    }
}
