/*
 * Provides a soft keyboard user control with digit, letter, delete and shift keys, and passes each
 * key press to subscribers through keyBoardFormEvent. InitializeComponent builds the layout.
 * OnLoad then loads the key images and attaches the click and hover handlers, so keys respond only
 * after the control has loaded. Shift clicks run btnKeyUpMent_Click, which flips the shared
 * ToUpperKeyValue flag and relabels the letter keys. Every other key click runs
 * btnKeyBoardMent_Click, which turns the sender's Tag or Text into a key value and raises the
 * event together with that flag.
 */
using System;
using System.Windows.Forms;
using MyModel;
using MyCommon;
using MyResources;
namespace MyControl
{
    /// <summary>
    /// 登陆区域软键盘控件
    /// </summary>
    public partial class LoginKeyBoard : UserControl
    {
        /// <summary>
        /// Receives the key value and the shift flag as it stood at the time of the press; the key
        /// value is either the key's text or the literal "btnDel" for the delete keys.
        /// </summary>
        public delegate void KeyBoardFormdelegate(string keyValue, bool UpperKeyValue);
        /// <summary>
        /// Raised without a null check, so a handler must be attached before any key is clicked;
        /// otherwise the call throws and the catch in btnKeyBoardMent_Click shows the message.
        /// </summary>
        public event KeyBoardFormdelegate keyBoardFormEvent;//键盘委托事件，通知客户端

        /// <summary>
        /// 默认小写
        /// </summary>
        private bool ToUpperKeyValue = false;

        /// <summary>
        /// InitializeComponent creates the panel, the key buttons and the three pictures; no click
        /// handlers exist until OnLoad runs.
        /// </summary>
        public LoginKeyBoard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Images and click handlers are attached when the control loads rather than in the
        /// constructor; base.OnLoad is called last, so Load subscribers see a fully wired keyboard.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //加载图片
            picDelete.BackgroundImage = ImageResources.Keydel;
            picUp.BackgroundImage = ImageResources.KeyUp;
            picUp1.BackgroundImage = ImageResources.KeyUp;
            //事件集合
            btn1.Click += new EventHandler(btnKeyBoardMent_Click);
            btn2.Click += new EventHandler(btnKeyBoardMent_Click);
            btn3.Click += new EventHandler(btnKeyBoardMent_Click);
            btn4.Click += new EventHandler(btnKeyBoardMent_Click);
            btn5.Click += new EventHandler(btnKeyBoardMent_Click);
            btn6.Click += new EventHandler(btnKeyBoardMent_Click);
            btn7.Click += new EventHandler(btnKeyBoardMent_Click);
            btn8.Click += new EventHandler(btnKeyBoardMent_Click);
            btn9.Click += new EventHandler(btnKeyBoardMent_Click);
            btn0.Click += new EventHandler(btnKeyBoardMent_Click);
            btnQ.Click += new EventHandler(btnKeyBoardMent_Click);
            btnW.Click += new EventHandler(btnKeyBoardMent_Click);
            btnE.Click += new EventHandler(btnKeyBoardMent_Click);
            btnR.Click += new EventHandler(btnKeyBoardMent_Click);
            btnT.Click += new EventHandler(btnKeyBoardMent_Click);
            btnY.Click += new EventHandler(btnKeyBoardMent_Click);
            btnU.Click += new EventHandler(btnKeyBoardMent_Click);
            btnI.Click += new EventHandler(btnKeyBoardMent_Click);
            btnO.Click += new EventHandler(btnKeyBoardMent_Click);
            btnP.Click += new EventHandler(btnKeyBoardMent_Click);
            btnDel.Click += new EventHandler(btnKeyBoardMent_Click);
            btnA.Click += new EventHandler(btnKeyBoardMent_Click);
            btnS.Click += new EventHandler(btnKeyBoardMent_Click);
            btnD.Click += new EventHandler(btnKeyBoardMent_Click);
            btnF.Click += new EventHandler(btnKeyBoardMent_Click);
            btnG.Click += new EventHandler(btnKeyBoardMent_Click);
            btnH.Click += new EventHandler(btnKeyBoardMent_Click);
            btnJ.Click += new EventHandler(btnKeyBoardMent_Click);
            btnK.Click += new EventHandler(btnKeyBoardMent_Click);
            btnL.Click += new EventHandler(btnKeyBoardMent_Click);
            // Both shift buttons and both shift pictures go to the toggle handler instead of the
            // key handler, so a shift press never raises keyBoardFormEvent.
            btnUp.Click += new EventHandler(btnKeyUpMent_Click);
            btnZ.Click += new EventHandler(btnKeyBoardMent_Click);
            btnX.Click += new EventHandler(btnKeyBoardMent_Click);
            btnC.Click += new EventHandler(btnKeyBoardMent_Click);
            btnV.Click += new EventHandler(btnKeyBoardMent_Click);
            btnB.Click += new EventHandler(btnKeyBoardMent_Click);
            btnN.Click += new EventHandler(btnKeyBoardMent_Click);
            btnM.Click += new EventHandler(btnKeyBoardMent_Click);
            btnUp1.Click += new EventHandler(btnKeyUpMent_Click);
            // picDelete carries the Tag "btnDel", so clicking the image over the delete key yields
            // the same value as clicking btnDel itself.
            picDelete.Click += new EventHandler(btnKeyBoardMent_Click);
            picUp.Click += new EventHandler(btnKeyUpMent_Click);
            picUp1.Click += new EventHandler(btnKeyUpMent_Click);
            // The shift pictures reuse the hover handlers that InitializeComponent attached to
            // picDelete.
            picUp.MouseLeave += new EventHandler(picDelete_MouseLeave);
            picUp.MouseHover += new EventHandler(picDelete_MouseHover);
            picUp1.MouseLeave += new EventHandler(picDelete_MouseLeave);
            picUp1.MouseHover += new EventHandler(picDelete_MouseHover);
            base.OnLoad(e);
        }
        /// <summary>
        /// 大小写键盘转换事件
        /// </summary>
        private void btnKeyUpMent_Click(object sender, EventArgs e)
        {
            // ToUpperKeyValue starts false, so the first click uppercases. Only the 26 letter
            // labels change; the digit, delete and shift keys keep theirs. Example: btnQ reads
            // "q", one click makes it "Q" and sets the flag true, and a second click returns it to
            // "q" and false.
            if (!ToUpperKeyValue)//小写转大写
            {
                btnQ.Text = btnQ.Text.ToUpper().Trim();
                btnW.Text = btnW.Text.ToUpper().Trim();
                btnE.Text = btnE.Text.ToUpper().Trim();
                btnR.Text = btnR.Text.ToUpper().Trim();
                btnT.Text = btnT.Text.ToUpper().Trim();
                btnY.Text = btnY.Text.ToUpper().Trim();
                btnU.Text = btnU.Text.ToUpper().Trim();
                btnI.Text = btnI.Text.ToUpper().Trim();
                btnO.Text = btnO.Text.ToUpper().Trim();
                btnP.Text = btnP.Text.ToUpper().Trim();
                btnA.Text = btnA.Text.ToUpper().Trim();
                btnS.Text = btnS.Text.ToUpper().Trim();
                btnD.Text = btnD.Text.ToUpper().Trim();
                btnF.Text = btnF.Text.ToUpper().Trim();
                btnG.Text = btnG.Text.ToUpper().Trim();
                btnH.Text = btnH.Text.ToUpper().Trim();
                btnJ.Text = btnJ.Text.ToUpper().Trim();
                btnK.Text = btnK.Text.ToUpper().Trim();
                btnL.Text = btnL.Text.ToUpper().Trim();
                btnZ.Text = btnZ.Text.ToUpper().Trim();
                btnX.Text = btnX.Text.ToUpper().Trim();
                btnC.Text = btnC.Text.ToUpper().Trim();
                btnV.Text = btnV.Text.ToUpper().Trim();
                btnB.Text = btnB.Text.ToUpper().Trim();
                btnN.Text = btnN.Text.ToUpper().Trim();
                btnM.Text = btnM.Text.ToUpper().Trim();
                ToUpperKeyValue = true;
            }
            else//大写转小写
            {
                btnQ.Text = btnQ.Text.ToLower().Trim();
                btnW.Text = btnW.Text.ToLower().Trim();
                btnE.Text = btnE.Text.ToLower().Trim();
                btnR.Text = btnR.Text.ToLower().Trim();
                btnT.Text = btnT.Text.ToLower().Trim();
                btnY.Text = btnY.Text.ToLower().Trim();
                btnU.Text = btnU.Text.ToLower().Trim();
                btnI.Text = btnI.Text.ToLower().Trim();
                btnO.Text = btnO.Text.ToLower().Trim();
                btnP.Text = btnP.Text.ToLower().Trim();
                btnA.Text = btnA.Text.ToLower().Trim();
                btnS.Text = btnS.Text.ToLower().Trim();
                btnD.Text = btnD.Text.ToLower().Trim();
                btnF.Text = btnF.Text.ToLower().Trim();
                btnG.Text = btnG.Text.ToLower().Trim();
                btnH.Text = btnH.Text.ToLower().Trim();
                btnJ.Text = btnJ.Text.ToLower().Trim();
                btnK.Text = btnK.Text.ToLower().Trim();
                btnL.Text = btnL.Text.ToLower().Trim();
                btnZ.Text = btnZ.Text.ToLower().Trim();
                btnX.Text = btnX.Text.ToLower().Trim();
                btnC.Text = btnC.Text.ToLower().Trim();
                btnV.Text = btnV.Text.ToLower().Trim();
                btnB.Text = btnB.Text.ToLower().Trim();
                btnN.Text = btnN.Text.ToLower().Trim();
                btnM.Text = btnM.Text.ToLower().Trim();
                ToUpperKeyValue = false;
            }
        }
        /// <summary>
        /// 键盘委托事件
        /// </summary>
        private void btnKeyBoardMent_Click(object sender, EventArgs e)
        {
            // The try also covers raising the event, so an exception thrown by a subscriber, or by
            // raising with no subscriber, ends in a message box.
            try
            {
                string keyValue = string.Empty;
                if (sender is MyExButton)
                {
                    // Letter and digit keys fall to the last branch, which lowercases the label
                    // whatever the shift state, so case reaches the subscriber only through the
                    // second event argument. Example: with shift on, btnQ shows "Q" and the event
                    // receives ("q", true).
                    MyExButton btn = sender as MyExButton;
                    // Tag, not Text, identifies the delete key, since btnDel has no text;
                    // appending "" turns a null Tag into an empty string so the comparison cannot
                    // throw.
                    if ((btn.Tag + "") == "btnDel")
                        keyValue = "btnDel";
                    else if (((btn.Tag + "") == "btnUp" || (btn.Tag + "") == "btnUp1") && ToUpperKeyValue)
                        keyValue = btn.Text.ToUpper().Trim();
                    else
                        keyValue = btn.Text.ToLower().Trim();
                }
                else
                {
                    // Any sender that is not a MyExButton is cast to MyPicture; of the senders
                    // wired in OnLoad, only picDelete reaches this path.
                    MyPicture pb = sender as MyPicture;
                    if ((pb.Tag + "") == "btnDel")
                        keyValue = "btnDel";
                    else if (((pb.Tag + "") == "btnUp" || (pb.Tag + "") == "btnUp1") && ToUpperKeyValue)
                        keyValue = pb.Text.ToUpper().Trim();
                    else
                        keyValue = pb.Text.ToLower().Trim();
                }
                //委派客户端执行按键事件
                keyBoardFormEvent(keyValue.Trim(), ToUpperKeyValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 移动到控件上，光标变小手
        /// </summary>
        private void picDelete_MouseHover(object sender, EventArgs e)
        {
            // Sets the cursor of the whole keyboard control, not just the picture that raised the
            // event; the buttons already use the hand cursor from their designer settings.
            Cursor = Cursors.Hand;
        }
        /// <summary>
        /// 离开控件，光标恢复默认
        /// </summary>
        private void picDelete_MouseLeave(object sender, EventArgs e)
        {
            // Restores the default cursor for the whole control when the pointer leaves any of the
            // three pictures.
            Cursor = Cursors.Default;
        }
    }
}
