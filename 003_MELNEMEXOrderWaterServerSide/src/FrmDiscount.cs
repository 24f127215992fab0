/*
 * Edits quantity-discount breaks through FrmBasicInfo backed by QuantityDiscount. OnLoad fills the
 * product list from Product.GetAll. ShowFields selects a record's product by ID and sets quantity
 * and discount, and ReadFields writes the chosen product's ID and name back along with the
 * numbers. NewRecord starts a break at quantity 1 and full price.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System;
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;

    /// <summary>
    /// 数量折扣: per product, the discount that applies from a quantity up. QuantityDiscount.GetDiscount
    /// takes the break with the largest quantity not above the one ordered (1 = full price below all).
    /// </summary>
    public class FrmDiscount : FrmBasicInfo<QuantityDiscountInfo>
    {
        internal ComboBox cmbProduct;
        internal NumericUpDown txtQuantity;
        internal NumericUpDown txtDiscount;
        internal TextBox txtNote;

        public FrmDiscount()
            : base(BLLFactory<QuantityDiscount>.Instance)
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cmbProduct = new ComboBox();
            this.txtQuantity = new NumericUpDown();
            this.txtDiscount = new NumericUpDown();
            this.txtNote = new TextBox();
            this.cmbProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtQuantity.Minimum = 1m;
            this.txtQuantity.Maximum = 1000000m;
            this.txtDiscount.DecimalPlaces = 2;
            this.txtDiscount.Increment = 0.05m;
            this.txtDiscount.Minimum = 0.01m;
            this.txtDiscount.Maximum = 1m;
            this.AddField("产品", this.cmbProduct);
            this.AddField("起始数量", this.txtQuantity);
            this.AddField("折扣", this.txtDiscount);
            this.AddField("备注", this.txtNote);
            this.winGridViewPager1.DisplayColumns = "ProductName,Quantity,Discount,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("ProductName", "产品名称");
            this.winGridViewPager1.AddColumnAlias("Quantity", "起始数量");
            this.winGridViewPager1.AddColumnAlias("Discount", "折扣");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            base.Name = "FrmDiscount";
            this.Text = "数量折扣";
        }

        /// <summary>
        /// The products are listed before the records are shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            foreach (ProductInfo product in BLLFactory<Product>.Instance.GetAll())
            {
                // Each item carries the product name as its text and its ID as its value, so a
                // record can be matched by ID and saved with both.
                this.cmbProduct.Items.Add(new CListItem(product.ProductName, product.ID));
            }
            base.OnLoad(e);
        }

        protected override QuantityDiscountInfo NewRecord()
        {
            return new QuantityDiscountInfo { Quantity = 1, Discount = 1.0 };
        }

        protected override void ShowFields(QuantityDiscountInfo info)
        {
            // Cleared first, so a record whose product is no longer listed shows no product rather
            // than the previous record's.
            this.cmbProduct.SelectedIndex = -1;
            foreach (CListItem item in this.cmbProduct.Items)
            {
                // Matches on ID; the name stored on the record is not used to find the item.
                if (item.Value == info.Product_ID)
                {
                    this.cmbProduct.SelectedItem = item;
                }
            }
            SetValue(this.txtQuantity, info.Quantity);
            SetValue(this.txtDiscount, info.Discount);
            this.txtNote.Text = info.Note;
        }

        protected override bool ReadFields(QuantityDiscountInfo info)
        {
            CListItem product = this.cmbProduct.SelectedItem as CListItem;
            // With a DropDownList and nothing picked, SelectedItem is null and the save stops
            // before info changes.
            if (product == null)
            {
                MessageUtil.ShowTips("请选择产品");
                this.cmbProduct.Focus();
                return false;
            }
            info.Product_ID = product.Value;
            info.ProductName = product.Text;
            // The box's range of 1 to 1,000,000 fits an int, so the cast loses nothing.
            info.Quantity = (int)ValueOf(this.txtQuantity);
            // Same discount range as FrmCustomerType, 0.01 to 1, stored as a double.
            info.Discount = (double)ValueOf(this.txtDiscount);
            info.Note = this.txtNote.Text;
            return true;
        }
    }
}
