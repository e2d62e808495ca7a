/*
 * Loads saved LAN settings from an XML file next to the executable, walks the user through a
 * password/address dialog and then the LAN configuration dialog, and writes the edited values back
 * to the same file. Program.Main drives the sequence: read the file, show TR3DlgLANConfPsw, derive
 * the address and password to use, then show TR3DlgLANConf. xmlIPAdminR1 holds the settings in two
 * in-memory objects, m_LANConfPsw and m_LANInitialConf. Every read, save and create goes through
 * those two objects. If the file is missing it is generated from those objects, and if it fails
 * schema validation it is regenerated once and read again.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using TR3NET2008Lib;
using System.Reflection;

namespace IPAdminR1
{
    //スタートアップオブジェクト
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // With this set, the settings file is read before any dialog appears, and the same
            // flag is passed into TR3DlgLANConf.
            bool verify = true;  //XML検証:True XML検証をする

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //XMLファイルの読込み
            xmlIPAdminR1 xmlsystem = new xmlIPAdminR1();
            if (verify == true)
            {
                // A failed read only shows a message; startup goes on with the constructor
                // defaults plus any values read before the failure.
                if (xmlsystem.ReadXmlFile() == false)
                {
                    MessageBox.Show("設定ファイルの読み取りに失敗しました。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }

            //パスワード入力ダイアログ表示
            bool cancel = false;
            TR3DlgLANConfPsw tdlcp = new TR3DlgLANConfPsw();
            LANConfPswInfo tdlcp_data = xmlsystem.LANConfPsw;
            // The password is blanked before the dialog opens, so the dialog never starts with a
            // stored password.
            tdlcp_data.Psw = "";
            tdlcp.ctrlDATA = tdlcp_data;
            // OK copies the dialog's values into the settings and saves them; any other result
            // ends the program without saving and without opening the second dialog.
            if (tdlcp.ShowDialog() == DialogResult.OK)
            {
                tdlcp_data = tdlcp.ctrlDATA;
                xmlsystem.LANConfPsw = tdlcp_data;
                xmlsystem.SaveXmlFile();
            }
            else
            {
                cancel = true;
            }
            // The password dialog is disposed before the cancel check, so it is released on both
            // paths.
            tdlcp.Dispose();
            tdlcp = null;
            if (cancel == true)
            {
                return;
            }


            string ipaddr = "";
            string psw = "";
            // Example: with DefaultIPAddr true and TR3Series selected, the first built-in address
            // is used; with TR3XSeries the second; with DefaultIPAddr false, the address held in
            // the settings is used unchanged.
            if (tdlcp_data.DefaultIPAddr == true)
            {
                ipaddr = (tdlcp_data.LANIFType == TR3_LANIFType.TR3Series) ? "10.16.77.170" : "192.168.0.1";
            }
            else
            {
                ipaddr = tdlcp_data.IPAddr;
            }
            // When DefaultPsw is true a fixed built-in password replaces whatever was typed;
            // otherwise the typed password is used, which exists only in memory because the file
            // never stores it.
            if (tdlcp_data.DefaultPsw == true)
            {
                psw = "RAS";
            }
            else
            {
                psw = tdlcp_data.Psw;
            }

            // The address and password chosen above are passed to the configuration dialog's
            // constructor.
            TR3DlgLANConf tdlc = new TR3DlgLANConf(ipaddr, psw, verify);
            // The stored LANInitialConf is handed to the dialog before it is shown and read back
            // afterwards. It is saved whatever the dialog's result, and the finally disposes the
            // dialog even if showing or saving throws.
            try
            {
                tdlc.LANInitialConf = xmlsystem.LANInitialConf;
                tdlc.ShowDialog();
                //XMLファイルの保存
                xmlsystem.LANInitialConf = tdlc.LANInitialConf;
                xmlsystem.SaveXmlFile();
            }
            finally
            {
                tdlc.Dispose();
                tdlc = null;
            }
        }
    }//end class

    //XML「ipadminR1.xml」の操作オブジェクト
    class xmlIPAdminR1
    {
        #region　宣言部
        /*XMLファイル構造の宣言*/
        enum myxmlNode
        {
            /// <summary>
            /// None means no known section has been entered yet; ReadXmlFile chooses how to handle
            /// each element by this value.
            /// </summary>
            None = 0,
            LANConfPswInfo = 17,   //TR3DlgLANConfPswのパスワード、IPアドレス、LANインターフェースの種別
            LANInitialConfInfo = 18,//TR3DlgLANConfのLANインターフェースの種別
        }
        /// <summary>
        /// The full path of the settings file, fixed by the constructor to the executable's
        /// directory.
        /// </summary>
        private string m_filePath;                                          //作業ファイル名（XMLファイル）
        /// <summary>
        /// Set on the first schema-validation failure so that only one regenerate-and-retry
        /// happens; it is not cleared, so later validation failures on this object go straight to
        /// the error message.
        /// </summary>
        private bool m_ExecReflexive;                                       //メソッドの再帰呼びだし中判定
        /// <summary>
        /// ReadXmlFile fills this, Main edits it through the dialog, and SaveXmlFile and
        /// CreateXmlFile write it out.
        /// </summary>
        public LANConfPswInfo LANConfPsw    //TR3DlgLANConfPswのパスワード、IPアドレス、LANインターフェースの種別
        {
            get { return m_LANConfPsw; }
            set { m_LANConfPsw = value; }
        }
        public LANInitialConfInfo LANInitialConf
        {   //TR3DlgLANConfのLANインターフェースの種別
            get { return m_LANInitialConf; }
            set { m_LANInitialConf = value; }
        }
        #endregion

        #region 領域
        //内容の変数化
        LANConfPswInfo m_LANConfPsw = new LANConfPswInfo();
        /// <summary>
        /// InitializeStructure sets nothing on this object, so its LANIFType keeps whatever its own
        /// constructor gives until the file is read.
        /// </summary>
        LANInitialConfInfo m_LANInitialConf = new LANInitialConfInfo();
        #endregion

        #region 関数

        #region 作業ファイルにデフォルトの内容をセットする
        /// <summary>
        /// 作業ファイルにデフォルトの内容をセットする
        /// </summary>
        public xmlIPAdminR1()
        {
            // Only the path is built here; the file is not touched until a read, save or create is
            // called.
            m_filePath = GetCurrentDirectory() + @"\IPAdminR1.xml";
            InitializeStructure();
        }
        /// <summary>
        /// 作業ファイルを初期値に設定
        /// </summary>
        private void InitializeStructure()
        {
            //ダイアログにIPアドレス、パスワードを表示する
            m_LANConfPsw.IPAddr = "10.16.77.170";   //IPアドレス
            m_LANConfPsw.Psw = "";                  //パスワード
            // Both default flags start true, so a newly generated file selects the built-in
            // address and password; LANIFType is left as the type's constructor sets it.
            m_LANConfPsw.DefaultPsw = true;         //工場出荷時パスワードの利用
            m_LANConfPsw.DefaultIPAddr = true;      //工場出荷時IPアドレスの利用
        }
        #endregion
        /// <summary>
        /// Uses the directory of the running module's file rather than the process working
        /// directory, so the XML and the xsd folder are found beside the executable wherever it is
        /// launched from.
        /// </summary>
        private static string GetCurrentDirectory()
        {
            string s = Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName;
            FileInfo fi = new FileInfo(s);
            return fi.DirectoryName;
        }
        /// <summary>
        /// Takes the directory from the assembly's CodeBase, which is a URI, instead of the module
        /// file path that GetCurrentDirectory uses.
        /// </summary>
        private string GetAssemblyDirectory()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            return Path.GetDirectoryName(myAssembly.GetName().CodeBase);
        }
        public bool ReadXmlFile()
        {
            // Reads the file fixed by the constructor.
            return ReadXmlFile(m_filePath);
        }
        #region XMLファイル読込み
        /// <summary>
        /// XMLファイル読込み
        /// </summary>
        /// <param name="filepath">XMLファイル名</param>
        public bool ReadXmlFile(string filepath)
        {
            string Msg = "";
            try
            {
                myxmlNode MyNode = myxmlNode.None;
                #region パスは存在するかチェック
                // A missing file is first generated from the current in-memory values, so a first
                // run reads back the defaults. If generation fails, its own message appears and
                // the reader creation below fails into the general catch.
                if (!File.Exists(filepath))
                {   //存在しなければ生成
                    CreateXmlFile(filepath);
                }
                #endregion
                #region スキーマの指定
                //スキーマの指定
                XmlSchemaSet xss = new XmlSchemaSet();
                // The schema is loaded from the xsd subfolder beside the executable; a null
                // namespace means the schema's target namespace is used.
                xss.Add(null, GetCurrentDirectory() + @"\xsd\IPAdminR1.xsd");
                #endregion
                #region リーダーの宣言
                //リーダーの設定
                XmlReaderSettings xrs = new XmlReaderSettings();
                xrs.IgnoreWhitespace = true;        //空白文字は無視
                xrs.IgnoreComments = true;          //コメントは無視
                // With schema validation and no validation handler set, the reader throws
                // XmlSchemaValidationException as soon as content breaks the schema, which sends
                // control to the first catch.
                xrs.ValidationType = ValidationType.Schema; //XMLスキーマで定義された拡張型と検証規則を使用する。
                xrs.Schemas = xss;                  //スキーマの指定
                #endregion
                #region リーダーの定義
                //リーダーの定義
                using (System.Xml.XmlReader xr = XmlReader.Create(filepath, xrs))
                {
                    while (xr.Read())
                    {
                        if (xr.NodeType == XmlNodeType.Whitespace)
                        {
                            //空白は無視する。
                            continue;
                        }
                        // Only start elements are handled; text is pulled out by ReadString inside
                        // the section readers.
                        if (xr.NodeType == XmlNodeType.Element)
                        {

                            #region 読み取りノード識別
                            // The section setting persists: once a LANConfPswInfo element is seen,
                            // every later element, including its children, is sent to that
                            // section's reader until a LANInitialConfInfo element switches it. The
                            // root configuration element comes before both, so it hits the default
                            // branch.
                            if (xr.Name == "LANConfPswInfo")
                            {
                                MyNode = myxmlNode.LANConfPswInfo;
                            }
                            else if (xr.Name == "LANInitialConfInfo")
                            {
                                MyNode = myxmlNode.LANInitialConfInfo;
                            }
                            #endregion

                            switch (MyNode)
                            {
                                case myxmlNode.LANConfPswInfo:
                                    ReadElement_LANConfPswInfo(xr);
                                    break;
                                case myxmlNode.LANInitialConfInfo:
                                    ReadElement_LANInitialConfInfo(xr);
                                    break;
                                default:
                                    break;
                            }

                        }
                    }//while
                    //リーダー解放
                    xr.Close();
                }
                #endregion
                return true;
            }
            catch (XmlSchemaValidationException schemaError)
            {
                // On the first validation failure the file is overwritten from the in-memory
                // values, which may already hold values read before the error, and then read again
                // once.
                if (m_ExecReflexive == false)
                {   //再帰呼び出し
                    if (schemaError != null) schemaError = null;

                    //正常な保存されたXMLパラメータの読み出し
                    m_ExecReflexive = true;
                    if (CreateXmlFile(filepath) == false)
                    {   //異常なら終了
                        return false;
                    }
                    // The retry runs with the flag already set, so a second validation failure
                    // ends in the message branch rather than another retry.
                    return ReadXmlFile(filepath);
                }
                else
                {
                    //エラー文字列生成
                    Msg = "XMLファイルのフォーマットが不正です。";
                    Msg += "\r\n";
                    Msg += filepath;
                    Msg += "\r\n";
                    Msg += "\r\n";
                    Msg += "[エラー詳細]";
                    Msg += "\r\n";
                    Msg += schemaError.ToString();
                    //ダイアログ表示
                    MessageBox.Show(Msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                //エラー文字列生成
                Msg = "XMLファイルの読み込み中にエラーが発生しました。";
                Msg += "\r\n";
                Msg += "\r\n";
                Msg += "[エラー詳細]";
                Msg += "\r\n";
                Msg += ex.ToString();
                //ダイアログ表示
                MessageBox.Show(Msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #region XMLのLANConfPswInfo情報を作業メモリに読み込む
        /// <summary>
        /// XMLのLANConfPswInfo情報を作業メモリに読み込む
        /// </summary>
        /// <param name="xr"></param>
        private void ReadElement_LANConfPswInfo(XmlReader xr)
        {
            // Receives each element in the section, including the LANConfPswInfo element itself,
            // which matches no branch. ReadString consumes the element's text, and there is no
            // branch for Psw, so a stored password is never loaded.
            try
            {
                //読み出し
                if (xr.Name == "IPAddr")
                {   //m_LANConfPsw.IPAddr : IPアドレス
                    m_LANConfPsw.IPAddr = xr.ReadString();
                }
                else if (xr.Name == "DefaultPsw")
                {   //m_LANConfPsw.DefaultPsw : 工場出荷時パスワードの利用
                    // Only the exact text "0" gives false; "1" or any other text gives true.
                    m_LANConfPsw.DefaultPsw = (xr.ReadString() == "0") ? false : true;
                }
                else if (xr.Name == "DefaultIPAddr")
                {   //m_LANConfPsw.DefaultIPAddr : 工場出荷時IPアドレスの利用
                    m_LANConfPsw.DefaultIPAddr = (xr.ReadString() == "0") ? false : true;
                }
                else if (xr.Name == "LANIFType")
                {   //m_LANConfPsw.LANIFType : LANインターフェースの種別
                    // "0" maps to TR3Series and any other text maps to TR3XSeries; the save and
                    // create methods write the reverse mapping.
                    m_LANConfPsw.LANIFType = (xr.ReadString() == "0") ? TR3_LANIFType.TR3Series : TR3_LANIFType.TR3XSeries;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region XMLのLANInitialConfInfo情報を作業メモリに読み込む
        /// <summary>
        /// XMLのLANInitialConfInfo情報を作業メモリに読み込む
        /// </summary>
        /// <param name="xr"></param>
        private void ReadElement_LANInitialConfInfo(XmlReader xr)
        {
            try
            {
                //読み出し
                if (xr.Name == "LANIFType")
                {   //m_LANInitialConf.LANIFType : LANインターフェースの種別
                    // Uses the same mapping as the LANConfPswInfo reader: "0" gives TR3Series and
                    // anything else gives TR3XSeries.
                    m_LANInitialConf.LANIFType = (xr.ReadString() == "0") ? TR3_LANIFType.TR3Series : TR3_LANIFType.TR3XSeries;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion

        #region XMLファイル保存
        /// <summary>
        /// XMLファイル保存
        /// </summary>
        public void SaveXmlFile()
        {
            // The values are written as they are held, without range or format checks.
            string Msg = "";
            //*注意：値の変換は保存時しない（保存時に値が異常かチェックしない）
            try
            {
                //パスは存在するかチェック
                if (!File.Exists(m_filePath))
                {   //存在しなければ生成
                    CreateXmlFile(m_filePath);
                    return;
                }//end if
                //xmからDocumentへ読込み
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, loading does not fetch any external resources that the
                // document refers to.
                xmldoc.XmlResolver = null;
                xmldoc.Load(m_filePath);
                //各内容の入れ替え
                SaveXml_LANConfPswInfo(xmldoc);
                SaveXml_LANInitialConfInfo(xmldoc);
                //Documentを保存する
                xmldoc.Save(m_filePath);
            }
            catch (Exception ex)
            {
                //エラー文字列生成
                Msg = "XMLファイルの保存中にエラーが発生しました。";
                Msg += "\r\n";
                Msg += "\r\n";
                Msg += "[エラー詳細]";
                Msg += "\r\n";
                Msg += ex.ToString();
                //ダイアログ表示
                MessageBox.Show(Msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region LANConfPswInfo情報を保存
        /// <summary>
        /// LANConfPswInfo情報を保存
        /// </summary> 
        private void SaveXml_LANConfPswInfo(XmlDocument xmlDoc)
        {
            XmlNode xn;
            // Paths are relative to the document node, so they match only under a root named
            // configuration, and only the first match of each path is updated.
            XmlNodeList xnl = xmlDoc.SelectNodes("configuration/LANConfPswInfo/IPAddr");
            if (xnl.Count > 0)
            {   //存在したら内容を差し替える
                //テキスト項目（St型）
                xn = xnl.Item(0);
                xn.InnerText = m_LANConfPsw.IPAddr;     //IPアドレス
                xnl.Item(0).ParentNode.ReplaceChild(xn, xnl.Item(0));
            }
            xnl = xmlDoc.SelectNodes("configuration/LANConfPswInfo/DefaultPsw");
            if (xnl.Count > 0)
            {   //存在したら内容を差し替える
                //テキスト項目（$$型）
                xn = xnl.Item(0);
                // Booleans are stored as "1" for true and "0" for false, which
                // ReadElement_LANConfPswInfo reads back to the same value.
                xn.InnerText = (!m_LANConfPsw.DefaultPsw) ? "0" : "1";  //工場出荷時パスワードの利用
                xnl.Item(0).ParentNode.ReplaceChild(xn, xnl.Item(0));
            }
            xnl = xmlDoc.SelectNodes("configuration/LANConfPswInfo/DefaultIPAddr");
            if (xnl.Count > 0)
            {   //存在したら内容を差し替える
                //テキスト項目（$$型）
                xn = xnl.Item(0);
                xn.InnerText = (!m_LANConfPsw.DefaultIPAddr) ? "0" : "1";   //工場出荷時IPアドレスの利用
                xnl.Item(0).ParentNode.ReplaceChild(xn, xnl.Item(0));
            }//end if
            xnl = xmlDoc.SelectNodes("configuration/LANConfPswInfo/LANIFType");
            if (xnl.Count > 0)
            {   //存在したら内容を差し替える
                //テキスト項目（$$型）
                xn = xnl.Item(0);
                // TR3Series is written as "0" and every other interface type as "1".
                xn.InnerText = (m_LANConfPsw.LANIFType == TR3_LANIFType.TR3Series) ? "0" : "1";   //LANインターフェースの種別
                xnl.Item(0).ParentNode.ReplaceChild(xn, xnl.Item(0));
            }//end if
        }
        #endregion
        #region LANInitialConfInfo情報を保存
        /// <summary>
        /// LANInitialConfInfo情報を保存
        /// </summary> 
        private void SaveXml_LANInitialConfInfo(XmlDocument xmlDoc)
        {
            XmlNode xn;
            XmlNodeList xnl = xmlDoc.SelectNodes("configuration/LANInitialConfInfo/LANIFType");
            if (xnl.Count > 0)
            {   //存在したら内容を差し替える
                //テキスト項目（$$型）
                xn = xnl.Item(0);
                // Uses the same interface-type encoding as the LANConfPswInfo section.
                xn.InnerText = (m_LANInitialConf.LANIFType == TR3_LANIFType.TR3Series) ? "0" : "1";   //LANインターフェースの種別
                xnl.Item(0).ParentNode.ReplaceChild(xn, xnl.Item(0));
            }//end if
        }
        #endregion

        #endregion

        #region XMLファイル生成

        /// <summary>
        /// XMLファイル生成
        /// </summary>
        public bool CreateXmlFile()
        {
            // Writes to the file fixed by the constructor; the overload below also takes a path so
            // ReadXmlFile can regenerate the file it was given.
            return CreateXmlFile(m_filePath);
        }
        /// <summary>
        /// Overwrites any existing file with a new document built from the in-memory values. It
        /// returns true on success; on failure it shows a message and returns false.
        /// </summary>
        private bool CreateXmlFile(string filepath)
        {
            string Msg = "";
            try
            {
                //ライター設定
                XmlWriterSettings xws = new XmlWriterSettings();
                // The file is UTF-8 and tab-indented, so the comments and Japanese labels written
                // below stay readable.
                xws.Encoding = System.Text.Encoding.UTF8;
                xws.Indent = true;
                xws.IndentChars = "\t";
                //ライター定義
                System.Xml.XmlWriter xmlWr = System.Xml.XmlWriter.Create(filepath, xws);
                // A comment comes before the root element, and both sections are then written
                // inside configuration.
                xmlWr.WriteComment("IPAdminR1 configuration");
                xmlWr.WriteStartElement("configuration");
                CreateXml_LANConfPswInfo(xmlWr);
                CreateXml_LANInitialConfInfo(xmlWr);
                xmlWr.WriteEndElement();
                //ライター解放
                xmlWr.Close();        
                return true;
            }
            catch (Exception ex)
            {
                //エラー文字列生成
                Msg = "XMLファイルの生成中にエラーが発生しました。";
                Msg += "\r\n";
                Msg += "\r\n";
                Msg += "[エラー詳細]";
                Msg += "\r\n";
                Msg += ex.ToString();
                //ダイアログ表示
                MessageBox.Show(Msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        #region LANConfPswInfo情報をXML作成
        /// <summary>
        /// LANConfPswInfo情報をXML作成
        /// </summary>
        /// <param name="xmlWr"></param>
        private void CreateXml_LANConfPswInfo(System.Xml.XmlWriter xmlWr)
        {
            // Writes IPAddr, DefaultPsw, DefaultIPAddr and LANIFType as elements, each after
            // explanatory comments that list the allowed codes.
            string tmp = "";       //文字列一時保存用
            string tmp_text = "";

            xmlWr.WriteStartElement("LANConfPswInfo");
            #region ダイアログにIPアドレスを表示する
            //Text作成
            tmp_text = "IPアドレス";
            xmlWr.WriteComment(tmp_text);
            //内容
            tmp = m_LANConfPsw.IPAddr;
            xmlWr.WriteElementString("IPAddr", tmp);
            #endregion
            #region ダイアログにパスワードを表示する
            //Text作成
            tmp_text = "パスワード";
            xmlWr.WriteComment(tmp_text);
            // The password section is written only as comments, including an empty Psw tag shown
            // as comment text, so no password element ever reaches the file.
            tmp_text = "<Psw></Psw>";
            xmlWr.WriteComment(tmp_text);
            #endregion
            #region 工場出荷時パスワードの利用
            //Text作成
            tmp_text = "工場出荷時パスワードの利用";
            xmlWr.WriteComment(tmp_text);
            tmp_text = "0:無効";
            xmlWr.WriteComment(tmp_text);
            tmp_text = "1:有効";
            xmlWr.WriteComment(tmp_text);
            //内容
            tmp = (!m_LANConfPsw.DefaultPsw) ? "0" : "1";
            xmlWr.WriteElementString("DefaultPsw", tmp);
            #endregion
            #region 工場出荷時IPアドレスの利用
            //Text作成
            tmp_text = "工場出荷時IPアドレスの利用";
            xmlWr.WriteComment(tmp_text);
            tmp_text = "0:無効";
            xmlWr.WriteComment(tmp_text);
            tmp_text = "1:有効";
            xmlWr.WriteComment(tmp_text);
            //内容
            tmp = (!m_LANConfPsw.DefaultIPAddr) ? "0" : "1";
            xmlWr.WriteElementString("DefaultIPAddr", tmp);
            #endregion
            #region LANインターフェースの種別
            //Text作成
            tmp_text = "LANインターフェースの種別";
            xmlWr.WriteComment(tmp_text);
            tmp_text = "0:TR3シリーズ";
            xmlWr.WriteComment(tmp_text);
            tmp_text = "1:TR3Xシリーズ";
            xmlWr.WriteComment(tmp_text);
            //内容
            tmp = (m_LANConfPsw.LANIFType == TR3_LANIFType.TR3Series) ? "0" : "1";
            xmlWr.WriteElementString("LANIFType", tmp);
            #endregion
            xmlWr.WriteEndElement();
        }
        #endregion

        #region LANInitialConfInfo情報をXML作成
        /// <summary>
        /// LANInitialConfInfo情報をXML作成
        /// </summary>
        /// <param name="xmlWr"></param>
        private void CreateXml_LANInitialConfInfo(System.Xml.XmlWriter xmlWr)
        {
            string tmp = "";       //文字列一時保存用
            string tmp_text = "";

            // This section holds only the interface type for the configuration dialog, separate
            // from the one in LANConfPswInfo.
            xmlWr.WriteStartElement("LANInitialConfInfo");

            #region ダイアログに各表示する
            #region LANインターフェースの種別
            //Text作成
            tmp_text = "LANインターフェースの種別";
            xmlWr.WriteComment(tmp_text);
            tmp_text = "0:TR3シリーズ";
            xmlWr.WriteComment(tmp_text);
            tmp_text = "1:TR3Xシリーズ";
            xmlWr.WriteComment(tmp_text);
            //内容
            tmp = (m_LANInitialConf.LANIFType == TR3_LANIFType.TR3Series) ? "0" : "1";
            xmlWr.WriteElementString("LANIFType", tmp);
            #endregion
            #endregion
            xmlWr.WriteEndElement();
        }
        #endregion
        #endregion
        #endregion
    }//end class
}
