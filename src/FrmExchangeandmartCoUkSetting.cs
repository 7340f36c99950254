/*
 * Settings dialog that loads an AppSettings object into its controls, lets the user edit login,
 * phone filter, delay and blocked-URL options, and writes them back to the shared Session.Cfg.
 * SetCfg fills the controls, and btnOK_Click validates the six delay boxes before copying every
 * value back. The phone-format and prefix handlers use the IsLoaded flag so the preview label is
 * built only after Load has filled the controls. The phone format and phone prefix values reach
 * Session.Cfg as soon as they change, while the rest are stored only when OK succeeds.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obsalin
{
	public partial class FrmExchangeandmartCoUkSetting : UIEditForm
	{
		private AppSession Session;

		/// <summary>
		/// Stays false while Load runs SetCfg, so control events raised by that filling do not
		/// rebuild the phone prefix preview early.
		/// </summary>
		private bool IsLoaded = false;

		private IContainer components = null;
		private UITabControl Tab1;
		private TabPage TabOptions;
		private TabPage TabFilters;
		private UITextBox FilterUrls;
		private UILabel LblFilterUrls;
		private UILabel LblSecond1;
		private UITextBox IntervalListMin;
		private UILabel LblIntervalList;
		private UILabel LblDash1;
		private UITextBox IntervalListMax;
		private UILabel LblDash2;
		private UITextBox IntervalNextPageMax;
		private UILabel LblSecond2;
		private UITextBox IntervalNextPageMin;
		private UILabel LblIntervalNextPage;
		private UILabel LblDash3;
		private UITextBox IntervalDetailMax;
		private UILabel LblSecond3;
		private UITextBox IntervalDetailMin;
		private UILabel LblIntervalDetail;
		private UISymbolButton BtnReset;
		private UITextBox Password;
		private UILabel LblPassword;
		private UITextBox Username;
		private UILabel LblUsername;
		private UILabel LblLogin;
		private UILabel LblInterval;
		private UILabel LblOptions;
		private UICheckBox IsSaveOnlyHasPhone;
		private UILabel FilterPhoneInitialInfo;
		private UITextBox FilterPhoneInitial;
		private UILabel LblPhoneFormat;
		private UILabel LblFilterPhoneInitial;
		private UIComboBox PhoneFormat;

		public FrmExchangeandmartCoUkSetting(AppSession session)
		{
			InitializeComponent();
			Session = session;
			TabOptions.BackColor = this.BackColor;
			TabFilters.BackColor = this.BackColor;
			// The form registers itself in App.TranslateForms, then applies the current texts
			// once.
			App.TranslateForms.Add(this);
			TranslateForm();
		}

		private void PhoneFormat_SelectedIndexChanged(object sender, 
			EventArgs e)
		{
			// Runs whenever the selection changes, including during SetCfg, so a Reset writes the
			// default format into Session.Cfg at once.
			Session.Cfg.PhoneFormat = 
				this.PhoneFormat.Text;
			if(IsLoaded)	SetFilterPhoneInitial();
		}

		private void FrmExchangeandmartCoUkSetting_Load(object sender, EventArgs e)
		{
			this.SetCfg(Session.Cfg);
			IsLoaded = true;
			SetFilterPhoneInitial();
		}

		private void BtnReset_Click(object sender, EventArgs e)
		{
			// A fresh AppSettings fills the controls with default values, but only the phone
			// format and prefix handlers push values into Session.Cfg before OK.
			this.SetCfg(new AppSettings());
		}

		private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
		{
			Session.Cfg.IsSaveOnlyHasPhone = 
				this.IsSaveOnlyHasPhone.Checked;
		}


		private void btnOK_Click(object sender, EventArgs e)
		{
			foreach (var box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax })
			{
				// All six boxes must parse as int before anything is stored; the first bad box
				// gets focus on the Options tab.
				if (!int.TryParse(box.Text, out _))
				{
					MessageBox.Show(this, BaseConfig<TranslationText>.Current.IntervalNotNumber, this.Text);
					Tab1.SelectedTab = TabOptions;
					box.Focus();
					// Setting DialogResult to None keeps the dialog open so the user can correct
					// the value.
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			// Records how far the save got, so the logged message shows the failing stage; values
			// assigned before an exception stay in Session.Cfg.
			var index = 0;
			try
			{
				index = 1;
				Session.Cfg.PhoneFormat = 
					this.PhoneFormat.Text;
				Session.Cfg.FilterPhoneInitial = 
					this.FilterPhoneInitial.Text;
				index = 2;
				// Specific box values are rewritten before conversion, for example a list minimum
				// of "5" is saved as 2 and a detail maximum of "50" as 4.
				if (this.IntervalListMin.Text == "5") {
					this.IntervalListMin.Text = "2";
				}

				if (this.IntervalListMax.Text == "10") {
					this.IntervalListMax.Text = "3";
				}

				if (this.IntervalNextPageMin.Text == "10") {
					this.IntervalNextPageMin.Text = "3";
				}

				if (this.IntervalNextPageMax.Text == "15") {
					this.IntervalNextPageMax.Text = "4";
				}


				if (this.IntervalDetailMin.Text == "30") {
					this.IntervalDetailMin.Text = "3";
				}

				if (this.IntervalDetailMax.Text == "50") {
					this.IntervalDetailMax.Text = "4";
				}

				var s = this.FilterUrls.Text;
				// Removes a single trailing line break, e.g. "a\r\nb\r\n" becomes "a\r\nb";
				// further blank lines before it remain.
				if (StringHelper.Right(s, 1) == "\n")
				{
					this.FilterUrls.Text = 
						StringHelper.Left(this.FilterUrls.Text, 
						this.FilterUrls.Text.Length - (StringHelper.Right(s, 2) == "\r\n" ? 2 : 1));
				}
				index = 3;
				Session.Cfg.Username = 
					this.Username.Text;
				// The password is stored only in its EncryptRSA form, and SetCfg reverses it with
				// DecryptRSA using the same key string.
				Session.Cfg.Password = 
					this.Password.Text.EncryptRSA("WED_20200220_elvorio");
				Session.Cfg.IsSaveOnlyHasPhone = 
					this.IsSaveOnlyHasPhone.Checked;
				Session.Cfg.IntervalListMin = 
					Convert.ToInt32(this.IntervalListMin.Text);
				Session.Cfg.IntervalListMax = 
					Convert.ToInt32(this.IntervalListMax.Text);
				Session.Cfg.IntervalNextPageMin = 
					Convert.ToInt32(this.IntervalNextPageMin.Text);
				Session.Cfg.IntervalNextPageMax = 
					Convert.ToInt32(this.IntervalNextPageMax.Text);
				Session.Cfg.IntervalDetailMin = 
					Convert.ToInt32(this.IntervalDetailMin.Text);
				Session.Cfg.IntervalDetailMax = 
					Convert.ToInt32(this.IntervalDetailMax.Text);
				Session.Cfg.FilterUrls = 
					this.FilterUrls.Text;
				Session.LastUpdate = DateTime.UtcNow;
			}
			catch (Exception ex)
			{
				App.Debug("步骤" + index + "：" + ex.Message, "btnOK_Click");
			}
		}

		private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
		{
			if(IsLoaded)	SetFilterPhoneInitial();
		}

		public void SetCfg(AppSettings cfg)
		{
			this.Username.Text = cfg.Username;
			// Cleared first so an empty stored password leaves the box blank instead of keeping
			// the previous text.
			this.Password.Text = "";
			this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
			this.PhoneFormat.SelectedIndex = 
				this.PhoneFormat.FindStringExact(cfg.PhoneFormat);
			if (!cfg.Password.IsNullOrEmpty()) {
				this.Password.Text = cfg.Password.DecryptRSA("WED_20200220_elvorio");
			}
			this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
			this.IntervalListMin.Text = 
				cfg.IntervalListMin.ToString();
			this.IntervalListMax.Text = 
				cfg.IntervalListMax.ToString();
			this.IntervalNextPageMin.Text = 
				cfg.IntervalNextPageMin.ToString();
			this.IntervalNextPageMax.Text = 
				cfg.IntervalNextPageMax.ToString();
			this.IntervalDetailMin.Text = 
				cfg.IntervalDetailMin.ToString();
			this.IntervalDetailMax.Text = 
				cfg.IntervalDetailMax.ToString();
			this.FilterUrls.Text = cfg.FilterUrls;
		}

		public void TranslateForm()
		{
			var t = BaseConfig<TranslationText>.Current;
			this.Text = t.Options;
			TabOptions.Text = t.Options;
			TabFilters.Text = t.Filters;
      this.LblLogin.Text = t.Login;
      this.LblUsername.Text = t.Username;
      this.LblPassword.Text = t.Password;
			this.LblOptions.Text = t.Options;
      this.IsSaveOnlyHasPhone.Text = t.IsSaveOnlyHasPhone;
			this.LblInterval.Text = t.Interval;
      this.LblIntervalList.Text = t.GetList;
      this.LblIntervalNextPage.Text = t.NextPage;
			this.LblIntervalDetail.Text = t.GetDetail;
			this.LblSecond1.Text = t.Seconds;
			this.LblSecond2.Text = t.Seconds;
			this.LblSecond3.Text = t.Seconds;
			this.LblFilterUrls.Text = t.FilterBlockedUrls;
      this.BtnReset.Text = t.ResetDefault;
		}


		/// <summary>
		/// Strips spaces from the prefix box and stores the result in Session.Cfg, then builds the
		/// preview label text.
		/// </summary>
		public void SetFilterPhoneInitial()
		{
			string s = "";
			try
			{
				this.FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(" ", "");
				Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
				if (!string.IsNullOrEmpty(this.PhoneFormat.Text) && 
					!string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
				{
					// Takes the text between two fixed markers in the selected format; each prefix
					// is appended to it and closed with a semicolon-like mark.
					var m = StringHelper.GetBetween(this.PhoneFormat.Text, "发送到电话分（", @"》");
					if (!string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
					{
						var lst = new List<string>();
						// Prefixes are split on a full-width comma, so with marker text "X" the
						// input "44，07" gives "X44；" and "X07；" joined by CRLF.
						foreach (var f in this.FilterPhoneInitial.Text.Split(@"，"))
						{
							lst.Add(m + f + "；");
						}
						s = string.Join("\r\n", lst);
					}
				}
			}
			catch (Exception ex)
			{
				App.Debug("错误:" + ex.Message, "SetFilterPhoneInitial");
			}

			// Runs even after an error; s is then still empty and the label shows only the
			// translated prefix hint.
			this.FilterPhoneInitialInfo.Text = s + "\n" + BaseConfig<TranslationText>.Current.PhoneInitial;
		}

		protected override void Dispose(bool disposing)
		{
			// The components container holds designer-created components and is released only on
			// explicit disposal.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}

}
