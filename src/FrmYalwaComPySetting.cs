/*
 * Edits an AppSettings object held by the session through a two-tab dialog with login,
 * request-interval and filter options. On load, SetCfg copies the stored settings into the
 * controls. The phone-format and prefix boxes then rebuild a preview label through
 * SetFilterPhoneInitial. The OK handler validates the six interval boxes and writes every field
 * back to Session.Cfg. SdhInit keeps the preview from being built while SetCfg is still filling
 * the controls at load time.
 */
using Sunny.UI;
using Z.ExtensionMethods;

namespace Obsalin;

public partial class FrmYalwaComPySetting : UIEditForm
{
    private AppSession Session;
    /// <summary>
    /// Stays false until the first SetCfg in Load has finished, because the control events raised
    /// while filling the boxes would otherwise call SetFilterPhoneInitial too early.
    /// </summary>
    private bool SdhInit = false;

    private System.ComponentModel.IContainer components = null;
    private UITabControl Tab1;
    private System.Windows.Forms.TabPage TabOptions;
    private System.Windows.Forms.TabPage TabFilters;
    private UITextBox FilterUrls;
    private UILabel LblFilterUrls;
    private UILabel LblSecond1;
    private UITextBox IntervalListMin;
    private UILabel LblIntervalList;
    private UILabel uiLabel11;
    private UITextBox IntervalListMax;
    private UILabel uiLabel7;
    private UITextBox IntervalNextPageMax;
    private UILabel LblSecond2;
    private UITextBox IntervalNextPageMin;
    private UILabel LblIntervalNextPage;
    private UILabel uiLabel1;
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

    public FrmYalwaComPySetting(AppSession session)
    {
        InitializeComponent();
        Session = session;
        
        // Gives the tab pages the form's own background colour so they don't show a different
        // default colour.
        TabOptions.BackColor = BackColor;
        TabFilters.BackColor = BackColor;
        
        // The form is added to the shared App.TranslateForms list. It also translates itself at
        // once so its labels are set before it is shown.
        App.TranslateForms.Add(this);
        TranslateForm();
    }

    private void PhoneFormat_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // This writes to Session.Cfg straight away, even during SetCfg, so the value changes
        // before OK is pressed.
        Session.Cfg.PhoneFormat = PhoneFormat.Text;
        if (SdhInit) SetFilterPhoneInitial();
    }

    private void FrmYalwaComPySetting_Load(object sender, System.EventArgs e)
    {
        SetCfg(Session.Cfg);
        SdhInit = true;
        SetFilterPhoneInitial();
    }

    private void BtnReset_Click(object sender, System.EventArgs e)
    {
        // Fills the controls from a fresh AppSettings rather than Session.Cfg. Only the handlers
        // that write directly (phone format, prefixes, the phone checkbox) change Session.Cfg
        // before OK.
        SetCfg(new AppSettings());
    }

    private void IsSaveOnlyHasPhone_CheckedChanged(object sender, System.EventArgs e)
    {
        // Applied at once, so cancelling the dialog does not undo this change.
        Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
    }

    private void btnOK_Click(object sender, System.EventArgs e)
    {
        // Recorded in the error message so a failure shows which stage it happened in: 0 for the
        // phone fields, 2 for substituting values, 3 for converting and saving.
        int step = 0;
        try
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

            step = 2;
            // A box holding exactly the literal compared here is replaced with 3 for a minimum or
            // 5 for a maximum before conversion.
            if (IntervalListMin.Text == "可留空") IntervalListMin.Text = "3";
            if (IntervalListMax.Text == "默认留空") IntervalListMax.Text = "5";
            if (IntervalNextPageMin.Text == "留空") IntervalNextPageMin.Text = "3";
            if (IntervalNextPageMax.Text == "默认留空") IntervalNextPageMax.Text = "5";
            if (IntervalDetailMin.Text == "可留空") IntervalDetailMin.Text = "3";
            if (IntervalDetailMax.Text == "留空") IntervalDetailMax.Text = "5";
            if (StringHelper.Right(FilterUrls.Text, 1) == "全部地址") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length -
                1);

            step = 3;
            // A validation pass: any non-integer box throws here, before the username, password or
            // interval fields are touched. PhoneFormat and FilterPhoneInitial have already been
            // saved by that point.
            foreach (var box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }) System.Convert.ToInt32(box.Text);
            Session.Cfg.Username = Username.Text;
            Session.Cfg.Password = Password.Text.EncryptRSA("");
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
            Session.Cfg.IntervalListMin = System.Convert.ToInt32(IntervalListMin.Text);
            Session.Cfg.IntervalListMax = System.Convert.ToInt32(IntervalListMax.Text);
            Session.Cfg.IntervalNextPageMin = System.Convert.ToInt32(IntervalNextPageMin.Text);
            Session.Cfg.IntervalNextPageMax = System.Convert.ToInt32(IntervalNextPageMax.Text);
            Session.Cfg.IntervalDetailMin = System.Convert.ToInt32(IntervalDetailMin.Text);
            Session.Cfg.IntervalDetailMax = System.Convert.ToInt32(IntervalDetailMax.Text);
            Session.Cfg.FilterUrls = FilterUrls.Text;

            // Marks the session as changed, but only when every assignment above has succeeded.
            Session.LastUpdate = System.DateTime.UtcNow;
        }
        catch (System.Exception ex)
        {
            App.Debug($"Lineyanm保存设置失败({step})：{ex.Message}", "Lineyanm保存设置失败");
            // Setting DialogResult back to None keeps the modal dialog open so the user can
            // correct the input.
            DialogResult = System.Windows.Forms.DialogResult.None;
        }
    }

    private void FilterPhoneInitial_TextChanged(object sender, System.EventArgs e)
    {
        if (SdhInit) SetFilterPhoneInitial();
    }

    public void SetCfg(AppSettings cfg)
    {
        Username.Text = cfg.Username;
        // Cleared first so that an empty stored password leaves the box blank instead of keeping
        // the previous text.
        Password.Text = "";
        FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
        // FindStringExact returns -1 for an unknown format, which leaves the combo box with no
        // selection.
        PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

        if (string.IsNullOrEmpty(cfg.Password) == false)
        {
            Password.Text = cfg.Password.DecryptRSA("");
        }

        IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
        IntervalListMin.Text = cfg.IntervalListMin.ToString();
        IntervalListMax.Text = cfg.IntervalListMax.ToString();
        IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
        IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
        IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
        IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
        FilterUrls.Text = cfg.FilterUrls;
    }

    public void TranslateForm()
    {
        // Labels take their text from the current CT language object.
        var ct = CT.Current;
        
        Text = ct.Options;
        TabOptions.Text = ct.Options;
        TabFilters.Text = ct.Filters;

        LblLogin.Text = ct.Login;
        LblUsername.Text = ct.Username;
        LblPassword.Text = ct.Password;
        LblOptions.Text = ct.Options;
        IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
        LblInterval.Text = ct.Interval;
        LblIntervalList.Text = ct.GetList;
        LblIntervalNextPage.Text = ct.NextPage;
        LblIntervalDetail.Text = ct.GetDetail;
        LblSecond1.Text = ct.Seconds;
        LblSecond2.Text = ct.Seconds;
        LblSecond3.Text = ct.Seconds;

        LblFilterUrls.Text = ct.FilterBlockedUrls;
        BtnReset.Text = ct.ResetDefault;
    }

    public void SetFilterPhoneInitial()
    {
        string output = "";

        try
        {
            // Assigning Text moves the caret, so its position is saved and then restored after
            // ASCII commas are swapped for full-width ones.
            var caret = FilterPhoneInitial.SelectionStart;
            FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(",", "，");
            FilterPhoneInitial.SelectionStart = caret;
            Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
        
            if (string.IsNullOrEmpty(PhoneFormat.Text) || string.IsNullOrEmpty(FilterPhoneInitial.Text))
            {
            }
            else
            {
                // The prefix is the part of the format text between the "format(" and "day);"
                // markers, as StringHelper.GetBetween returns it.
                var prefix = StringHelper.GetBetween(PhoneFormat.Text, "format(", "day);");

                if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    var arrInitial = FilterPhoneInitial.Text.Split("，", System.StringSplitOptions.None);
                    var initials = new System.Collections.Generic.List<string>();

                    foreach (var initial in arrInitial)
                    {
                        // Each entry gets the prefix and a full-width comma. For example, prefix
                        // "X" with "13，15" gives "X13，X15，". A trailing comma gives an empty
                        // entry, so "13，" yields "X13，X，".
                        initials.Add(prefix + initial + "，");
                    }
                
                    output = string.Join("", initials);
                }
            }
        }
        catch (System.Exception ex)
        {
            // On failure, output stays empty, so the label below still updates with only the fixed
            // text.
            App.Debug("SetFilterPhoneInitial失败：" + ex.Message, "");
        }

        FilterPhoneInitialInfo.Text = output + "仅执行一次" + CT.Current.PhoneInitial;
    }

    protected override void Dispose(bool disposing)
    {
        // Standard designer cleanup: it releases the components container only when disposing
        // managed resources.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
