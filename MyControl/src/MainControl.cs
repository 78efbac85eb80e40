/*
 * Wraps an icon and a caption label in one clickable tile and exposes their text, image, icon size
 * and caption position as designer-visible properties. Each setter keeps its own field, copies the
 * value onto the child control only when it differs from the stored one, then repaints; presses on
 * either child are re-raised as the tile's own MouseDown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    public partial class MainControl : UserControl
    {
        /// <summary>
        /// These fields start at their defaults, so a getter returns null or empty until its setter
        /// runs, even though the children already show the designer's text and sizes.
        /// </summary>
        private string _picText;
        private Size _picIcoSize;
        private Image _picIcoImage;
        private Point _picTextLocation;

        public MainControl()
        {
            InitializeComponent();
            // Forwarding the children's presses lets one MouseDown handler on the tile catch
            // clicks anywhere on it; the arguments pass on unchanged, so their coordinates stay
            // relative to the child that was pressed.
            lbName.MouseDown += new MouseEventHandler(MainControl_MouseDown);
            picIco.MouseDown += new MouseEventHandler(MainControl_MouseDown);
        }

        [Category("Appearance")]
        public string PicText
        {
            get
            {
                return _picText;
            }
            set
            {
                if (_picText != value)
                {
                    _picText = value;
                    lbName.Text = _picText;
                    this.Invalidate();
                }
            }
        }

        [Category("Appearance")]
        public Size PicIcoSize
        {
            get
            {
                return _picIcoSize;
            }
            set
            {
                if (_picIcoSize != value)
                {
                    _picIcoSize = value;
                    picIco.Size = new Size(_picIcoSize.Width, _picIcoSize.Height);
                    this.Invalidate();
                }
            }
        }

        [Category("Appearance")]
        public Image PicIcoImage
        {
            get
            {
                return _picIcoImage;
            }
            set
            {
                // Images compare by reference, so assigning the same Image object again does
                // nothing.
                if (_picIcoImage != value)
                {
                    _picIcoImage = value;
                    picIco.Image = _picIcoImage;
                    this.Invalidate();
                }
            }
        }

        [Category("Appearance")]
        public Point PicTextLocation
        {
            get
            {
                return _picTextLocation;
            }
            set
            {
                if (_picTextLocation != value)
                {
                    _picTextLocation = value;
                    lbName.Location = new Point(_picTextLocation.X, _picTextLocation.Y);
                    this.Invalidate();
                }
            }
        }

        private void MainControl_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }
    }
}
