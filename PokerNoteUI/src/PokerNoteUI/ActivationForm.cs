/*
 * Shows this machine's hardware hash and takes a license key from the user. LicenseManagerPlus
 * supplies the hash and checks the key. InitializeComponent builds the controls, wires the click
 * handlers and the Load event, and Form_Load then fills in the hash. The user can copy the hash to
 * the clipboard or send it in a prefilled email. Cancel ends the whole application rather than
 * only closing this dialog.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using BusinessTools;
using Localization;

namespace PokerNoteUI
{
public class ActivationForm : Form
{
    private Label lblMachine;
    private Label lblKeyPrompt;
    private TextBox txtLicenseKey;
    private Button btnActivate;
    private Button btnCancel;
    private Button btnCopyHash;
    private TextBox txtHardwareHash;
    private System.ComponentModel.IContainer components = null;
    private Button btnEmail;
    private Label lblEmail;

    public ActivationForm()
    {
        InitializeComponent();
    }
    #region 界面事件

    private void Form_Load(object sender, EventArgs e)
    {
        lblMachine.Text = StringResources.GetString9();
        // The copy and email handlers call GetHardwareHash again instead of reading this box.
        txtHardwareHash.Text = BusinessTools.LicenseManagerPlus.GetHardwareHash();
    }

    private void BtnActivate_Click(object sender, EventArgs e)
    {
        // Trim drops surrounding spaces and newlines, which the multiline, Return-accepting box
        // can pick up from a paste. On failure the form stays open so the user can retry.
        if (BusinessTools.LicenseManagerPlus.Activate(txtLicenseKey.Text.Trim()))
        {
            MessageBox.Show(StringResources.GetString10());
            this.Close();
        }
        else
        {
            MessageBox.Show(StringResources.GetString11());
        }
    }
    private void BtnCancel_Click(object sender, EventArgs e)
    {
        // 退出整个应用程序
        Application.Exit();
    }
    #endregion
    #region 界面初始化

    private void InitializeComponent()
    {
        this.lblMachine = new Label();
        this.txtHardwareHash = new TextBox(); // 添加硬件哈希文本框
        this.lblEmail = new Label();
        this.txtLicenseKey = new TextBox();
        this.btnActivate = new Button();
        this.btnCancel = new Button();
        this.btnCopyHash = new Button();
        this.btnEmail = new Button();

        this.SuspendLayout();

        this.lblMachine.AutoSize = true;
        this.lblMachine.Location = new Point(20, 10);
        this.lblMachine.Text = StringResources.GetString12();

        this.txtHardwareHash.Location = new Point(20, 35);
        this.txtHardwareHash.Size = new Size(500, 23);
        this.txtHardwareHash.ReadOnly = true;
        this.txtHardwareHash.BorderStyle = BorderStyle.FixedSingle;

        this.lblEmail.AutoSize = true;
        this.lblEmail.Location = new Point(20, 65);
        this.lblEmail.Text = StringResources.GetString13();

        this.txtLicenseKey.Location = new Point(20, 120);
        this.txtLicenseKey.Multiline = true;
        this.txtLicenseKey.AcceptsReturn = true;
        this.txtLicenseKey.ScrollBars = ScrollBars.Vertical;
        this.txtLicenseKey.Size = new Size(500, 65);

        this.btnActivate.Location = new Point(20, 195);
        this.btnActivate.Size = new Size(90, 30);
        this.btnActivate.Text = StringResources.GetString14();
        this.btnActivate.Click += new EventHandler(BtnActivate_Click);

        this.btnCancel.Location = new Point(120, 195);
        this.btnCancel.Size = new Size(90, 30);
        this.btnCancel.Text = StringResources.GetString15();
        this.btnCancel.Click += new EventHandler(BtnCancel_Click);

        this.btnCopyHash.Location = new Point(270, 195);
        this.btnCopyHash.Size = new Size(120, 30);
        this.btnCopyHash.Text = StringResources.GetString16();
        this.btnCopyHash.Click += new EventHandler(BtnCopyHash_Click);

        this.btnEmail.Location = new Point(400, 195);
        this.btnEmail.Size = new Size(120, 30);
        this.btnEmail.Text = StringResources.GetString17();
        this.btnEmail.Click += new EventHandler(BtnEmail_Click);

        this.ClientSize = new Size(550, 250);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.GetString18();

        this.Controls.Add(this.lblMachine);
        this.Controls.Add(this.txtHardwareHash);
        this.Controls.Add(this.lblEmail);
        this.Controls.Add(this.txtLicenseKey);
        this.Controls.Add(this.btnActivate);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnCopyHash);
        this.Controls.Add(this.btnEmail);
        this.Load += new EventHandler(this.Form_Load);

        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void BtnCopyHash_Click(object sender, EventArgs e)
    {
        try
        {
            // Clipboard.SetText throws on an empty string or when the clipboard cannot be opened,
            // and the catch shows the error message instead.
            Clipboard.SetText(BusinessTools.LicenseManagerPlus.GetHardwareHash());
            MessageBox.Show(StringResources.GetString19(), StringResources.GetString20(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch
        {
            MessageBox.Show(StringResources.GetString21(), StringResources.GetString22(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void BtnEmail_Click(object sender, EventArgs e)
    {
        // 生成 Machine Code
        string machineCode = BusinessTools.LicenseManagerPlus.GetHardwareHash();

        // EscapeDataString 会把空格换成 %20，适合 URI 里嵌入
        string subject = Uri.EscapeDataString(StringResources.GetString23());
        // The hash is joined to the body text before escaping, so it is percent-encoded too.
        string body = Uri.EscapeDataString(StringResources.GetString24() + machineCode);

        // 构造完整的 mailto URI（必须用 %20 替代空格）
        string mailto = StringResources.GetString25() + subject + StringResources.GetString26() + body;

        var startInfo = new ProcessStartInfo
        {
            FileName = mailto,
            UseShellExecute = true   // 这样系统才会识别为 mailto 协议并打开邮件客户端
        };

        // With shell execution, Windows passes the URI to whatever handler is registered for its
        // scheme.
        Process.Start(startInfo);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
#endregion
}
