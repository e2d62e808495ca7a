// 読取装置メーカーの .NET ライブラリ TR3NET2008Lib の代替（スタンドイン）。
// IPAdminR1 が呼ぶメンバーだけを持つ。LAN設定ダイアログは読取装置に接続しない。
using System.Drawing;
using System.Windows.Forms;

namespace TR3NET2008Lib
{
    //LANインターフェースの種別
    public enum TR3_LANIFType
    {
        TR3Series = 0,  //TR3シリーズ
        TR3XSeries = 1, //TR3Xシリーズ
    }

    //TR3DlgLANConfPswのパスワード、IPアドレス、LANインターフェースの種別
    public class LANConfPswInfo
    {
        public string IPAddr;               //IPアドレス
        public string Psw;                  //パスワード
        public bool DefaultPsw;             //工場出荷時パスワードの利用
        public bool DefaultIPAddr;          //工場出荷時IPアドレスの利用
        public TR3_LANIFType LANIFType;     //LANインターフェースの種別
    }

    //TR3DlgLANConfのLANインターフェースの種別
    public class LANInitialConfInfo
    {
        public TR3_LANIFType LANIFType;     //LANインターフェースの種別
    }

    //パスワード入力ダイアログ
    public class TR3DlgLANConfPsw : Form
    {
        private TextBox m_IPAddr = new TextBox();
        private TextBox m_Psw = new TextBox();
        private CheckBox m_DefaultIPAddr = new CheckBox();
        private CheckBox m_DefaultPsw = new CheckBox();
        private ComboBox m_LANIFType = NewLANIFTypeBox();

        public TR3DlgLANConfPsw()
        {
            Text = "パスワード入力";
            m_Psw.PasswordChar = '*';
            m_DefaultIPAddr.Text = "工場出荷時IPアドレスの利用";
            m_DefaultPsw.Text = "工場出荷時パスワードの利用";
            AddRow(this, 0, "IPアドレス", m_IPAddr);
            AddRow(this, 1, "パスワード", m_Psw);
            AddRow(this, 2, "", m_DefaultIPAddr);
            AddRow(this, 3, "", m_DefaultPsw);
            AddRow(this, 4, "LANインターフェースの種別", m_LANIFType);
            AddButtons(this, 5, true);
        }

        public LANConfPswInfo ctrlDATA
        {
            get
            {
                LANConfPswInfo data = new LANConfPswInfo();
                data.IPAddr = m_IPAddr.Text;
                data.Psw = m_Psw.Text;
                data.DefaultIPAddr = m_DefaultIPAddr.Checked;
                data.DefaultPsw = m_DefaultPsw.Checked;
                data.LANIFType = (TR3_LANIFType)m_LANIFType.SelectedIndex;
                return data;
            }
            set
            {
                m_IPAddr.Text = value.IPAddr;
                m_Psw.Text = value.Psw;
                m_DefaultIPAddr.Checked = value.DefaultIPAddr;
                m_DefaultPsw.Checked = value.DefaultPsw;
                m_LANIFType.SelectedIndex = (int)value.LANIFType;
            }
        }

        internal static ComboBox NewLANIFTypeBox()
        {
            ComboBox cb = new ComboBox();
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.Items.AddRange(new object[] { "TR3シリーズ", "TR3Xシリーズ" });
            cb.SelectedIndex = 0;
            return cb;
        }

        internal static void AddRow(Form form, int row, string caption, Control ctrl)
        {
            Label lbl = new Label();
            lbl.Text = caption;
            lbl.SetBounds(10, 10 + row * 30, 180, 24);
            ctrl.SetBounds(190, 10 + row * 30, 200, 24);
            form.Controls.Add(lbl);
            form.Controls.Add(ctrl);
        }

        internal static void AddButtons(Form form, int row, bool cancel)
        {
            form.AcceptButton = AddButton(form, "OK", DialogResult.OK, 190, row);
            if (cancel)
            {
                form.CancelButton = AddButton(form, "キャンセル", DialogResult.Cancel, 295, row);
            }
            form.ClientSize = new Size(400, 50 + row * 30);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
        }

        private static Button AddButton(Form form, string caption, DialogResult result, int x, int row)
        {
            Button btn = new Button();
            btn.Text = caption;
            btn.DialogResult = result;
            btn.SetBounds(x, 10 + row * 30, 95, 26);
            form.Controls.Add(btn);
            return btn;
        }
    }

    //LAN設定ダイアログ（読取装置には接続しない）
    public class TR3DlgLANConf : Form
    {
        private ComboBox m_LANIFType = TR3DlgLANConfPsw.NewLANIFTypeBox();

        public TR3DlgLANConf(string ipaddr, string psw, bool verify)
        {
            Text = "LAN設定";
            Label addr = new Label();
            addr.Text = ipaddr;
            TR3DlgLANConfPsw.AddRow(this, 0, "IPアドレス", addr);
            TR3DlgLANConfPsw.AddRow(this, 1, "LANインターフェースの種別", m_LANIFType);
            TR3DlgLANConfPsw.AddButtons(this, 2, false);
        }

        public LANInitialConfInfo LANInitialConf
        {
            get
            {
                LANInitialConfInfo data = new LANInitialConfInfo();
                data.LANIFType = (TR3_LANIFType)m_LANIFType.SelectedIndex;
                return data;
            }
            set { m_LANIFType.SelectedIndex = (int)value.LANIFType; }
        }
    }
}
