using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
	partial class FrmExchangeandmartCoUkSetting
	{
		private void InitializeComponent()
		{
			ClientSize = new Size(600, 470);
			Tab1 = new UITabControl { Bounds = new Rectangle(0, 0, 600, 425) };
			TabOptions = new TabPage();
			TabFilters = new TabPage();
			Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
			Controls.Add(Tab1);

			LblLogin = Put(TabOptions, new UILabel(), 10, 10, 300);
			LblUsername = Put(TabOptions, new UILabel(), 20, 40, 120);
			Username = Put(TabOptions, new UITextBox(), 150, 40, 200);
			LblPassword = Put(TabOptions, new UILabel(), 20, 70, 120);
			Password = Put(TabOptions, new UITextBox { PasswordChar = '*' }, 150, 70, 200);
			LblOptions = Put(TabOptions, new UILabel(), 10, 105, 300);
			IsSaveOnlyHasPhone = Put(TabOptions, new UICheckBox(), 20, 135, 400);
			LblPhoneFormat = Put(TabOptions, new UILabel(), 20, 165, 120, "Phone format");
			PhoneFormat = Put(TabOptions, new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 150, 165, 260);
			PhoneFormat.Items.AddRange(new object[] { "International 发送到电话分（+44》", "National 发送到电话分（0》" });
			LblFilterPhoneInitial = Put(TabOptions, new UILabel(), 20, 195, 120, "Phone initials");
			FilterPhoneInitial = Put(TabOptions, new UITextBox(), 150, 195, 120);
			FilterPhoneInitialInfo = Put(TabOptions, new UILabel(), 290, 195, 290);
			FilterPhoneInitialInfo.Height = 60;
			LblInterval = Put(TabOptions, new UILabel(), 10, 260, 300);
			LblIntervalList = Put(TabOptions, new UILabel(), 20, 290, 120);
			IntervalListMin = Put(TabOptions, new UITextBox(), 150, 290, 50);
			LblDash1 = Put(TabOptions, new UILabel(), 205, 290, 15, "-");
			IntervalListMax = Put(TabOptions, new UITextBox(), 225, 290, 50);
			LblSecond1 = Put(TabOptions, new UILabel(), 285, 290, 80);
			LblIntervalNextPage = Put(TabOptions, new UILabel(), 20, 320, 120);
			IntervalNextPageMin = Put(TabOptions, new UITextBox(), 150, 320, 50);
			LblDash2 = Put(TabOptions, new UILabel(), 205, 320, 15, "-");
			IntervalNextPageMax = Put(TabOptions, new UITextBox(), 225, 320, 50);
			LblSecond2 = Put(TabOptions, new UILabel(), 285, 320, 80);
			LblIntervalDetail = Put(TabOptions, new UILabel(), 20, 350, 120);
			IntervalDetailMin = Put(TabOptions, new UITextBox(), 150, 350, 50);
			LblDash3 = Put(TabOptions, new UILabel(), 205, 350, 15, "-");
			IntervalDetailMax = Put(TabOptions, new UITextBox(), 225, 350, 50);
			LblSecond3 = Put(TabOptions, new UILabel(), 285, 350, 80);
			BtnReset = Put(TabOptions, new UISymbolButton(), 430, 350, 140);

			LblFilterUrls = Put(TabFilters, new UILabel(), 10, 10, 560);
			FilterUrls = Put(TabFilters, new UITextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical }, 10, 40, 570);
			FilterUrls.Height = 340;

			Load += FrmExchangeandmartCoUkSetting_Load;
			PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
			FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
			IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
			BtnReset.Click += BtnReset_Click;
			btnOK.Click += btnOK_Click;
		}

		private static T Put<T>(Control parent, T control, int x, int y, int width, string text = null) where T : Control
		{
			control.SetBounds(x, y, width, 25);
			if (text != null) control.Text = text;
			parent.Controls.Add(control);
			return control;
		}
	}
}
