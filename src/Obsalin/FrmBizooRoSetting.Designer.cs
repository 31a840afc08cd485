using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmBizooRoSetting
    {
        private static T Put<T>(T c, Control parent, int x, int y, int width, string text = null) where T : Control
        {
            c.Location = new Point(x, y);
            c.Width = width;
            if (text != null) c.Text = text;
            parent.Controls.Add(c);
            return c;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Tab1 = Put(new UITabControl { Height = 410 }, this, 0, 0, 460);
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            Put(LblLogin = new UILabel(), TabOptions, 10, 10, 430);
            Put(LblUsername = new UILabel(), TabOptions, 20, 38, 120);
            Put(Username = new UITextBox(), TabOptions, 150, 38, 200);
            Put(LblPassword = new UILabel(), TabOptions, 20, 66, 120);
            Put(Password = new UITextBox { PasswordChar = '*' }, TabOptions, 150, 66, 200);

            Put(LblOptions = new UILabel(), TabOptions, 10, 100, 430);
            Put(IsSaveOnlyHasPhone = new UICheckBox(), TabOptions, 20, 128, 420);
            Put(LblPhoneFormat = new UILabel(), TabOptions, 20, 156, 120, "Phone format");
            Put(PhoneFormat = new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, TabOptions, 150, 156, 200);
            PhoneFormat.Items.AddRange(new object[] { "+40 (7xx) xxx xxx", "07xx xxx xxx", "7xx xxx xxx" });
            Put(LblFilterPhoneInitial = new UILabel(), TabOptions, 20, 184, 120, "Phone initial");
            Put(FilterPhoneInitial = new UITextBox(), TabOptions, 150, 184, 200);
            Put(FilterPhoneInitialInfo = new UILabel { Height = 40 }, TabOptions, 20, 212, 420);

            Put(LblInterval = new UILabel(), TabOptions, 10, 260, 430);
            Put(LblIntervalList = new UILabel(), TabOptions, 20, 288, 120);
            Put(IntervalListMin = new UITextBox(), TabOptions, 150, 288, 50);
            Put(LblDash1 = new UILabel(), TabOptions, 205, 288, 15, "-");
            Put(IntervalListMax = new UITextBox(), TabOptions, 225, 288, 50);
            Put(LblSecond1 = new UILabel(), TabOptions, 285, 288, 100);
            Put(LblIntervalNextPage = new UILabel(), TabOptions, 20, 316, 120);
            Put(IntervalNextPageMin = new UITextBox(), TabOptions, 150, 316, 50);
            Put(LblDash2 = new UILabel(), TabOptions, 205, 316, 15, "-");
            Put(IntervalNextPageMax = new UITextBox(), TabOptions, 225, 316, 50);
            Put(LblSecond2 = new UILabel(), TabOptions, 285, 316, 100);
            Put(LblIntervalDetail = new UILabel(), TabOptions, 20, 344, 120);
            Put(IntervalDetailMin = new UITextBox(), TabOptions, 150, 344, 50);
            Put(LblDash3 = new UILabel(), TabOptions, 205, 344, 15, "-");
            Put(IntervalDetailMax = new UITextBox(), TabOptions, 225, 344, 50);
            Put(LblSecond3 = new UILabel(), TabOptions, 285, 344, 100);

            Put(LblFilterUrls = new UILabel(), TabFilters, 10, 10, 430);
            Put(FilterUrls = new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Height = 320 }, TabFilters, 10, 38, 430);

            Put(BtnReset = new UISymbolButton { Height = 28 }, this, 10, 415, 150);
            ClientSize = new Size(460, 475);

            Load += FrmBizooRoSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
