/*
 * Asks for an account and password and checks whether that user holds one permission, closing with
 * DialogResult OK when the check passes. The constructor maps the given permission id to a code,
 * and that code is sent with the credentials in a GET request to the cloud service. If the request
 * fails and the store is set to fall back to historical accounts, the check runs against the
 * locally stored user record instead. An on-screen keyboard feeds keys into whichever text box has
 * focus.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyControl;
using MyCommon;
using MyModel;
using Newtonsoft.Json;
using MyBLL;


namespace PelroRen
{
    public class frmPermission : MyFrmBox
    {
        private MyControl.LabelTx labelTx1;
        private MyControl.LabelTx labelTx2;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.TextBox txtNumber;
        public MyButton BtnYes;
        public MyButton BtnCancle;
        private System.Windows.Forms.Label lbErrorInfo;
        private MyControl.LoginKeyBoard loginKeyBoard1;
        /// <summary>
        /// Permission code sent to the server and searched for in the local permission list; it is
        /// filled once, in the constructor.
        /// </summary>
        private string perm = "";
        private System.ComponentModel.IContainer components = null;

        public frmPermission(string permissionID)
        {
            InitializeComponent();
            this.SetTitle("获取店长权限");
            BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            BtnYes.Click += new System.EventHandler(this.BtnYes_Click);
            // Appending an empty string turns a null lookup result into an empty string.
            perm = BasicClass.Instance().hsCashierPermission[permissionID] + "";
            loginKeyBoard1.keyBoardFormEvent += new MyControl.LoginKeyBoard.KeyBoardFormdelegate(SetTbKeyValue);
        }

        private void SetTbKeyValue(string tbKeyValue, bool ToUpperKeyValue)
        {
            // Routes a key to whichever of the two boxes has focus; when neither has focus the key
            // is dropped.
            if (txtNumber.Focused)
                GetTabValue(tbKeyValue, ToUpperKeyValue, txtNumber);

            else if (txtPwd.Focused)
                GetTabValue(tbKeyValue, ToUpperKeyValue, txtPwd);
        }

        private void GetTabValue(string tbKeyValue, bool ToUpperKeyValue, TextBox txtName)
        {
            // The key name btnDel removes the last character and does nothing on an empty box.
            // Other key text is trimmed, cased by ToUpperKeyValue and appended, so c with the flag
            // set turns ab into abC.
            if (tbKeyValue.Trim() == "btnDel")
            {
                txtName.Text = txtName.Text.Length > 0 ? txtName.Text.Substring(0, txtName.Text.Length - 1) : "";
            }
            else
            {
                txtName.Text = txtName.Text + (ToUpperKeyValue ? tbKeyValue.ToUpper().Trim() : tbKeyValue.ToLower().Trim());
            }
            // Focus is restored and the caret moved to the end, so the next key keeps going to
            // this box.
            txtName.Focus();
            txtName.SelectionStart = txtName.Text.Length;
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            lbErrorInfo.Text = "";
            // The account is trimmed, but the password is sent as typed, spaces included.
            string userID = txtNumber.Text.Trim();
            if (userID == "")
            {
                txtNumber.Focus();
                lbErrorInfo.Text = "账号不能为空!";
                return;
            }
            string userPassword = txtPwd.Text.ToString();
            if (userPassword == "")
            {
                txtPwd.Focus();
                lbErrorInfo.Text = "密码不能为空!";
                return;
            }

            // Escaping keeps characters such as & or spaces in the credentials from breaking the
            // query string.
            string httpUrl = string.Format(BasicClass.Instance().cloudUrlPrefix + Lanvetro8Config.temporaryauthority, BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId,
                     Uri.EscapeDataString(userID), Uri.EscapeDataString(userPassword), perm);
            try
            {
                string strResponse = "";
                bool isSucess = false;

                isSucess = SendDataToCloud.SendGetDataToUrl(httpUrl, ref strResponse, true, 20);
                // A failed request falls back to a local check only in the history-account offline
                // mode; otherwise the response text is shown as the error.
                if (!isSucess)
                {
                    //不成功并且为连锁离线时,本地验证
                    if (BasicClass.Instance().cmRest.lossConnectionRestLoginWay == ((int)EnumClass.LossConnectionRestLoginWay.HISTORY_LOGIN_ACCOUNT).ToString())
                    {
                        // Matches the account and the lowercased MD5 string of the password; an
                        // empty userId means no match.
                        var userInfo = CmChainUser_BLL.Instance().GetChainUser(userID, EncryptionAndDecryption.Md5Encrypt(userPassword).ToLower());
                        if (string.IsNullOrEmpty(userInfo.userId))
                        {
                            lbErrorInfo.Text = "用户名或密码错误，授权验证失败!";
                            return;
                        }
                        try
                        {
                            // The stored permission JSON must be an array containing perm. A null
                            // or unparsable value ends in the catch below and counts as lacking
                            // the permission.
                            ArrayList permission = (ArrayList)JsonConvert.DeserializeObject(userInfo.permission ?? "", typeof(ArrayList));
                            if (!permission.Contains(perm))
                            {
                                lbErrorInfo.Text = "该用户无此权限，授权验证失败";
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.BugInfo("用户权限转实体失败!", ex.ToString());
                            lbErrorInfo.Text = "该用户无此权限，授权验证失败";
                            return;
                        }
                    }
                    else
                    {
                        lbErrorInfo.Text = strResponse;
                        return;
                    }
                }
                else
                {
                    // A reply grants access only when resultCode is exactly "200"; a missing code
                    // also fails and resultDesc is shown.
                    ApiJson apiJson = (ApiJson)JsonConvert.DeserializeObject(strResponse, typeof(ApiJson));
                    if ((apiJson.resultCode ?? "") != "200")
                    {
                        lbErrorInfo.Text = apiJson.resultDesc;
                        return;
                    }  
                }
                // Reached only after one of the two checks passes.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a reply that is not valid JSON, is logged and shown
                // as a generic authorization failure.
                Log.BugInfo("授权失败！", ex.ToString());
                lbErrorInfo.Text = "授权失败！";
                return;
            }
        }

        //设置能以回车的方式登录
        private void txtPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key char 13 is Enter; it submits with null arguments, which BtnYes_Click never
            // reads.
            if (e.KeyChar == 13)
            {
                BtnYes_Click(null, null);
            }
        }

        //设置能以回车的方式登录
        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter in the account box moves to the password box only once an account has been
                // typed.
                if (txtNumber.Text.Trim() != "")
                {
                    txtPwd.Focus();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires only the Enter handlers here, because the constructor wires the button clicks.
        /// Both boxes accept at most 36 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.labelTx2 = new MyControl.LabelTx(this.components);
            this.labelTx1 = new MyControl.LabelTx(this.components);
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.BtnYes = new MyControl.MyButton();
            this.BtnCancle = new MyControl.MyButton();
            this.lbErrorInfo = new System.Windows.Forms.Label();
            this.loginKeyBoard1 = new MyControl.LoginKeyBoard();
            this.SuspendLayout();
            // 
            // txtPwd
            // 
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd.Location = new System.Drawing.Point(398, 169);
            this.txtPwd.MaxLength = 36;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(200, 40);
            this.txtPwd.TabIndex = 1;
            this.txtPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPwd_KeyPress);
            // 
            // labelTx2
            // 
            this.labelTx2.BackColor = System.Drawing.Color.White;
            this.labelTx2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx2.LineDistance = 5;
            this.labelTx2.Location = new System.Drawing.Point(332, 169);
            this.labelTx2.Name = "labelTx2";
            this.labelTx2.Size = new System.Drawing.Size(60, 29);
            this.labelTx2.TabIndex = 2;
            this.labelTx2.Text = "密码：";
            // 
            // labelTx1
            // 
            this.labelTx1.BackColor = System.Drawing.Color.White;
            this.labelTx1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTx1.LineDistance = 5;
            this.labelTx1.Location = new System.Drawing.Point(332, 119);
            this.labelTx1.Name = "labelTx1";
            this.labelTx1.Size = new System.Drawing.Size(66, 29);
            this.labelTx1.TabIndex = 1;
            this.labelTx1.Text = "账号：";
            // 
            // txtNumber
            // 
            this.txtNumber.Font = new System.Drawing.Font("微软雅黑", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNumber.Location = new System.Drawing.Point(398, 119);
            this.txtNumber.MaxLength = 36;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(200, 40);
            this.txtNumber.TabIndex = 0;
            this.txtNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // BtnYes
            // 
            this.BtnYes.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.BtnYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnYes.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatAppearance.BorderSize = 0;
            this.BtnYes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnYes.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnYes.ForeColor = System.Drawing.Color.White;
            this.BtnYes.Location = new System.Drawing.Point(355, 264);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new System.Drawing.Size(100, 56);
            this.BtnYes.TabIndex = 2;
            this.BtnYes.Text = "获取权限";
            this.BtnYes.UseVisualStyleBackColor = false;
            // 
            // BtnCancle
            // 
            this.BtnCancle.BackColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.BtnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = System.Drawing.Color.White;
            this.BtnCancle.Location = new System.Drawing.Point(475, 265);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new System.Drawing.Size(100, 56);
            this.BtnCancle.TabIndex = 3;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.UseVisualStyleBackColor = false;
            // 
            // lbErrorInfo
            // 
            this.lbErrorInfo.ForeColor = System.Drawing.Color.Red;
            this.lbErrorInfo.Location = new System.Drawing.Point(355, 224);
            this.lbErrorInfo.Name = "lbErrorInfo";
            this.lbErrorInfo.Size = new System.Drawing.Size(515, 25);
            this.lbErrorInfo.TabIndex = 9;
            this.lbErrorInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // loginKeyBoard1
            // 
            this.loginKeyBoard1.Location = new System.Drawing.Point(70, 330);
            this.loginKeyBoard1.Name = "loginKeyBoard1";
            this.loginKeyBoard1.Size = new System.Drawing.Size(800, 305);
            this.loginKeyBoard1.TabIndex = 10;
            // 
            // frmPermission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 676);
            this.Controls.Add(this.loginKeyBoard1);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.labelTx2);
            this.Controls.Add(this.labelTx1);
            this.Name = "frmPermission";
            this.Controls.SetChildIndex(this.labelTx1, 0);
            this.Controls.SetChildIndex(this.labelTx2, 0);
            this.Controls.SetChildIndex(this.txtPwd, 0);
            this.Controls.SetChildIndex(this.txtNumber, 0);
            this.Controls.SetChildIndex(this.BtnCancle, 0);
            this.Controls.SetChildIndex(this.BtnYes, 0);
            this.Controls.SetChildIndex(this.lbErrorInfo, 0);
            this.Controls.SetChildIndex(this.loginKeyBoard1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
