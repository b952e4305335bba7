using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmYalwaComPySetting
    {
        private void InitializeComponent()
        {
            SuspendLayout();

            LblLogin = new UILabel { Name = "LblLogin", Location = new Point(15, 12), Size = new Size(300, 23), Font = new Font(Font, FontStyle.Bold) };
            LblUsername = new UILabel { Name = "LblUsername", Location = new Point(30, 42), Size = new Size(140, 23) };
            Username = new UITextBox { Name = "Username", Location = new Point(180, 40), Size = new Size(220, 23) };
            LblPassword = new UILabel { Name = "LblPassword", Location = new Point(30, 72), Size = new Size(140, 23) };
            Password = new UITextBox { Name = "Password", Location = new Point(180, 70), Size = new Size(220, 23), PasswordChar = '*' };

            LblOptions = new UILabel { Name = "LblOptions", Location = new Point(15, 106), Size = new Size(300, 23), Font = new Font(Font, FontStyle.Bold) };
            LblPhoneFormat = new UILabel { Name = "LblPhoneFormat", Text = "Phone format", Location = new Point(30, 136), Size = new Size(140, 23) };
            PhoneFormat = new UIComboBox { Name = "PhoneFormat", Location = new Point(180, 134), Size = new Size(220, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.AddRange(new object[] { "format(+62day);", "format(0day);" });
            LblFilterPhoneInitial = new UILabel { Name = "LblFilterPhoneInitial", Text = "Phone initials", Location = new Point(30, 166), Size = new Size(140, 23) };
            FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Location = new Point(180, 164), Size = new Size(220, 23) };
            FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", Location = new Point(180, 192), Size = new Size(360, 36) };
            IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Location = new Point(30, 230), Size = new Size(480, 24) };

            LblInterval = new UILabel { Name = "LblInterval", Location = new Point(15, 266), Size = new Size(300, 23), Font = new Font(Font, FontStyle.Bold) };
            LblIntervalList = new UILabel { Name = "LblIntervalList", Location = new Point(30, 296), Size = new Size(140, 23) };
            IntervalListMin = new UITextBox { Name = "IntervalListMin", Location = new Point(180, 294), Size = new Size(60, 23) };
            uiLabel11 = new UILabel { Name = "uiLabel11", Text = "-", Location = new Point(246, 296), Size = new Size(14, 23) };
            IntervalListMax = new UITextBox { Name = "IntervalListMax", Location = new Point(264, 294), Size = new Size(60, 23) };
            LblSecond1 = new UILabel { Name = "LblSecond1", Location = new Point(330, 296), Size = new Size(80, 23) };
            LblIntervalNextPage = new UILabel { Name = "LblIntervalNextPage", Location = new Point(30, 326), Size = new Size(140, 23) };
            IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Location = new Point(180, 324), Size = new Size(60, 23) };
            uiLabel7 = new UILabel { Name = "uiLabel7", Text = "-", Location = new Point(246, 326), Size = new Size(14, 23) };
            IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Location = new Point(264, 324), Size = new Size(60, 23) };
            LblSecond2 = new UILabel { Name = "LblSecond2", Location = new Point(330, 326), Size = new Size(80, 23) };
            LblIntervalDetail = new UILabel { Name = "LblIntervalDetail", Location = new Point(30, 356), Size = new Size(140, 23) };
            IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Location = new Point(180, 354), Size = new Size(60, 23) };
            uiLabel1 = new UILabel { Name = "uiLabel1", Text = "-", Location = new Point(246, 356), Size = new Size(14, 23) };
            IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Location = new Point(264, 354), Size = new Size(60, 23) };
            LblSecond3 = new UILabel { Name = "LblSecond3", Location = new Point(330, 356), Size = new Size(80, 23) };
            BtnReset = new UISymbolButton { Name = "BtnReset", Location = new Point(400, 394), Size = new Size(140, 30) };

            LblFilterUrls = new UILabel { Name = "LblFilterUrls", Location = new Point(15, 12), Size = new Size(400, 23) };
            FilterUrls = new UITextBox { Name = "FilterUrls", Location = new Point(15, 40), Size = new Size(525, 384), Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };

            TabOptions = new TabPage { Name = "TabOptions" };
            TabOptions.Controls.AddRange(new Control[]
            {
                LblLogin, LblUsername, Username, LblPassword, Password,
                LblOptions, LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, IsSaveOnlyHasPhone,
                LblInterval, LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1,
                LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, BtnReset
            });
            TabFilters = new TabPage { Name = "TabFilters" };
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });

            Tab1 = new UITabControl { Name = "Tab1", Location = new Point(0, 0), Size = new Size(564, 466) };
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            Name = "FrmYalwaComPySetting";
            ClientSize = new Size(564, 512);
            Controls.Add(Tab1);

            Load += FrmYalwaComPySetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;

            ResumeLayout(false);
        }
    }
}
