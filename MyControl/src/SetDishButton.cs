/*
 * Draws one selectable option tile showing a name, a surcharge line and, when stock is tracked,
 * either a remaining-count badge or a sold-out marker. Plain fields and properties hold
 * identifiers, portion count, selection and stock figures, while PriceChange and isEstimate redraw
 * labels as they are set. isEstimate is the only place that applies colours, and it reads
 * estimateAmount and IsSelected at that moment, so callers set those two first and isEstimate
 * last; changing them afterwards leaves the tile looking stale until isEstimate is assigned again.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MyModel;

namespace MyControl
{
    public class SetDishButton : UserControl
    {
        private Label lbDishName;
        private Label lbEstimate;
        private Label lbPrice;
        /// <summary>
        /// Remaining stock count read by isEstimate; assigning it alone redraws nothing.
        /// </summary>
        int _estimateAmount;
        private Label EstimateAmount;
        private Label lbLine1;
        private Label lbLine2;

        public int estimateAmount { get => _estimateAmount; set => _estimateAmount = value; }

        private string dishesName = "";
        private decimal _priceChange = 0;
        private int _portionNum = 0;
        private bool _isSelected = false;
        private string _sdId = "";
        private string _setdaId = "";
        private string _setDishId = "";
        private bool _isEstimate = false;

        private IContainer components = null;

        public SetDishButton()
        {
            InitializeComponent();
            // Presses on the price and name labels are re-raised as the tile's own MouseDown; the
            // badge, marker and line labels are not wired.
            lbPrice.MouseDown += SetDishButton_MouseDown;
            lbDishName.MouseDown += SetDishButton_MouseDown;
        }

        private void SetDishButton_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        public string GetDishesName()
        {
            return dishesName;
        }
        /// <summary>
        /// Updates both the label and the stored name, so GetDishesName returns what is shown.
        /// </summary>
        public void SetDishesName(string dishesName)
        {
            this.lbDishName.Text = dishesName;
            this.dishesName = dishesName;
        }

        public decimal PriceChange
        {
            get
            {
                return _priceChange;
            }
            set
            {
                _priceChange = value;
                // Zero clears the surcharge text and sends the label behind the others; any other
                // value, negative included, is formatted with up to two decimals, e.g. 2.50 gives
                // 2.5 and 3 gives 3, and the label is raised to the front.
                if (_priceChange == 0)
                {
                    lbPrice.Text = "";
                    lbPrice.SendToBack();
                }
                else
                {
                    lbPrice.Text = "需加价 " + _priceChange.ToString("0.##");
                    lbPrice.BringToFront();
                }

            }
        }

        public int PortionNum
        {
            get
            {
                return _portionNum;
            }
            set
            {
                _portionNum = value;
            }
        }


        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
            }
        }

        public string SdId
        {
            get
            {
                return _sdId;
            }
            set
            {
                _sdId = value;
            }
        }


        public string SetDaId
        {
            get
            {
                return _setdaId;
            }
            set
            {
                _setdaId = value;
            }
        }


        public string SetDishId
        {
            get
            {
                return _setDishId;
            }
            set
            {
                _setDishId = value;
            }
        }



        public bool isEstimate
        {
            get
            {
                return _isEstimate;
            }
            set
            {
                _isEstimate = value;

                if (_isEstimate == true)
                {
                    // With tracking on, a count of zero or below shows the sold-out marker and
                    // centres the price text; a positive count shows the divider lines and the
                    // count badge, e.g. 5 becomes the prefix followed by 5, and left-aligns the
                    // price to keep it clear of the badge on the right.
                    if (estimateAmount <= 0)
                    {
                        lbEstimate.Visible = true;
                        lbEstimate.BringToFront();
                        lbLine1.Visible = false;
                        lbLine2.Visible = false;
                        lbPrice.TextAlign = ContentAlignment.MiddleCenter;
                        EstimateAmount.Visible = false;
                    }
                    else
                    {
                        lbEstimate.Visible = false;
                        lbLine1.Visible = true;
                        lbLine2.Visible = true;
                        EstimateAmount.Visible = true;
                        EstimateAmount.Text = "余" + estimateAmount.ToString();
                        lbLine1.BringToFront();
                        lbLine2.BringToFront();
                        EstimateAmount.BringToFront();
                        lbPrice.TextAlign = ContentAlignment.MiddleLeft;
                    }

                    // Selection takes precedence over stock: a selected tile gets the same
                    // highlight colours whether or not it is sold out.
                    if (IsSelected)
                    {
                        BackColor = ColorTranslator.FromHtml("#ff882a");
                        lbDishName.BackColor = ColorTranslator.FromHtml("#ff882a");
                        lbDishName.ForeColor = Color.White;
                        lbPrice.BackColor = lbDishName.BackColor;
                    }
                    else
                    {
                        // Unselected tiles use the normal colours when stock remains and greyed
                        // colours when it is zero or below.
                        if (estimateAmount > 0)
                        {
                            BackColor = ColorTranslator.FromHtml("#dfdfdf");
                            lbDishName.BackColor = Color.White;
                            lbDishName.ForeColor = ColorTranslator.FromHtml("#333333");
                            lbPrice.BackColor = lbDishName.BackColor;
                        }
                        else
                        {
                            BackColor = ColorTranslator.FromHtml("#d9d9d9");
                            lbDishName.BackColor = ColorTranslator.FromHtml("#e3e3e3");
                            lbDishName.ForeColor = ColorTranslator.FromHtml("#bebebe");
                            lbPrice.BackColor = lbDishName.BackColor;
                        }
                    }
                }
                else
                {
                    // Without tracking, every stock indicator is hidden and estimateAmount is
                    // ignored, so only selection picks the colours.
                    lbEstimate.Visible = false;
                    lbLine1.Visible = false;
                    lbLine2.Visible = false;
                    EstimateAmount.Visible = false;
                    lbPrice.TextAlign = ContentAlignment.MiddleCenter;
                    if (IsSelected)
                    {
                        BackColor = ColorTranslator.FromHtml("#ff882a");
                        lbDishName.BackColor = ColorTranslator.FromHtml("#ff882a");
                        lbDishName.ForeColor = Color.White;
                        lbPrice.BackColor = lbDishName.BackColor;
                    }
                    else
                    {

                        BackColor = ColorTranslator.FromHtml("#dfdfdf");
                        lbDishName.BackColor = Color.White;
                        lbDishName.ForeColor = ColorTranslator.FromHtml("#333333");
                        lbPrice.BackColor = lbDishName.BackColor;
                    }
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
        /// Lays out the name label over the top 40 pixels with the price strip beneath it; the
        /// badge, marker and two one-pixel lines sit in the lower-right corner, anchored to the
        /// right edge so they follow resizing.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbDishName = new System.Windows.Forms.Label();
            this.lbEstimate = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.EstimateAmount = new System.Windows.Forms.Label();
            this.lbLine1 = new System.Windows.Forms.Label();
            this.lbLine2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbDishName
            // 
            this.lbDishName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDishName.BackColor = System.Drawing.Color.White;
            this.lbDishName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbDishName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbDishName.Location = new System.Drawing.Point(1, 1);
            this.lbDishName.Name = "lbDishName";
            this.lbDishName.Size = new System.Drawing.Size(108, 40);
            this.lbDishName.TabIndex = 7;
            this.lbDishName.Text = "龙果玫瑰火龙";
            this.lbDishName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbEstimate
            // 
            this.lbEstimate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbEstimate.BackColor = System.Drawing.Color.FromArgb(44, 44, 44);
            this.lbEstimate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbEstimate.ForeColor = System.Drawing.Color.White;
            this.lbEstimate.Location = new System.Drawing.Point(90, 42);
            this.lbEstimate.Name = "lbEstimate";
            this.lbEstimate.Size = new System.Drawing.Size(20, 20);
            this.lbEstimate.TabIndex = 10;
            this.lbEstimate.Text = "清";
            this.lbEstimate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbPrice
            // 
            this.lbPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPrice.BackColor = System.Drawing.Color.White;
            this.lbPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbPrice.ForeColor = System.Drawing.Color.Red;
            this.lbPrice.Location = new System.Drawing.Point(1, 40);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(108, 20);
            this.lbPrice.TabIndex = 9;
            this.lbPrice.Text = "加价 1";
            this.lbPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EstimateAmount
            // 
            this.EstimateAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.EstimateAmount.BackColor = System.Drawing.Color.FromArgb(255, 90, 0);
            this.EstimateAmount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.EstimateAmount.ForeColor = System.Drawing.Color.White;
            this.EstimateAmount.Location = new System.Drawing.Point(76, 44);
            this.EstimateAmount.Name = "EstimateAmount";
            this.EstimateAmount.Size = new System.Drawing.Size(34, 17);
            this.EstimateAmount.TabIndex = 11;
            this.EstimateAmount.Text = "余89";
            this.EstimateAmount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbLine1
            // 
            this.lbLine1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLine1.BackColor = System.Drawing.Color.White;
            this.lbLine1.Location = new System.Drawing.Point(75, 43);
            this.lbLine1.Name = "lbLine1";
            this.lbLine1.Size = new System.Drawing.Size(1, 17);
            this.lbLine1.TabIndex = 12;
            // 
            // lbLine2
            // 
            this.lbLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLine2.BackColor = System.Drawing.Color.White;
            this.lbLine2.Location = new System.Drawing.Point(76, 43);
            this.lbLine2.Name = "lbLine2";
            this.lbLine2.Size = new System.Drawing.Size(34, 1);
            this.lbLine2.TabIndex = 13;
            // 
            // SetDishButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.Controls.Add(this.lbLine2);
            this.Controls.Add(this.lbLine1);
            this.Controls.Add(this.EstimateAmount);
            this.Controls.Add(this.lbEstimate);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.lbDishName);
            this.Name = "SetDishButton";
            this.Size = new System.Drawing.Size(110, 62);
            this.ResumeLayout(false);

        }
    }
}
