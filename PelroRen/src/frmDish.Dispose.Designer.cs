namespace PelroRen
{
    partial class frmDish
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && downloadvideopath != null)
            {
                downloadvideopath.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
