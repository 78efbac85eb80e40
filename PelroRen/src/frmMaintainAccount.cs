/*
 * Reuses the FrmLogin screen but replaces its Login check with an offline one against the store
 * record passed in. On success it marks the session as a maintenance-account login in BasicClass.
 * It also stores the typed password as the user password, which the lock screen later compares
 * against.
 */
using System.Windows.Forms;
using MyCommon;
using MyModel;

namespace PelroRen
{
    /// <summary>
    /// 维护账号登录（断网时），界面同 FrmLogin：账号为门店的登录账号（cm_rest.login_username），
    /// 密码的MD5须与门店维护账号（cm_rest.maintain_account）一致
    /// </summary>
    public class frmMaintainAccount : FrmLogin
    {
        private CmRest cmRest = null;

        public frmMaintainAccount(CmRest cmRest)
            : base(true, cmRest.restName)
        {
            this.cmRest = cmRest;
            this.Name = "frmMaintainAccount";
            this.SetTitle("维护账号登录");
            this.txtNumber.Text = cmRest.loginUserName;
        }

        protected override void Login(string userName, string userPassword)
        {
            // The login is rejected when no maintenance hash is set, when the account differs from
            // the store login name, or when the MD5 of the password differs. The hex hash
            // comparison ignores case.
            if (string.IsNullOrEmpty(cmRest.maintainAccount) || userName != (cmRest.loginUserName ?? "")
                || EncryptionAndDecryption.Md5Encrypt(userPassword).ToLower() != cmRest.maintainAccount.ToLower())
            {
                lbErrorInfo.Text = "维护账号或密码错误!";
                return;
            }
            BasicClass.Instance().blMaintainAccountLogin = true;
            BasicClass.Instance().basicInfo.userPwd = userPassword;
            this.DialogResult = DialogResult.OK;
        }
    }
}
