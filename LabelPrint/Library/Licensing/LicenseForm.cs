using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Aldevia.LabelPrint.Library.Licensing
{
    /// <summary>
    /// The licence check at start. A stored, unexpired licence passes; near its expiry the user
    /// may enter a new code. Otherwise the form shows this machine's key and takes a code, which
    /// must validate for this machine before it is stored. Cancel gives no licence.
    /// </summary>
    public class LicenseForm : Form
    {
        private KryptonLabel lblInfo;
        private KryptonTextBox txtMachineKey;
        private KryptonTextBox txtCode;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;

        private ExpiryInformation _expiry;

        public LicenseForm()
        {
            lblInfo = new KryptonLabel { AutoSize = false, Location = new Point(10, 10), Size = new Size(400, 60) };
            lblInfo.Values.Text = Resources.stringLicenseExpired;
            txtMachineKey = new KryptonTextBox { Location = new Point(10, 75), Size = new Size(400, 24), ReadOnly = true, Text = Keys.MachineKey, Name = "txtMachineKey" };
            txtCode = new KryptonTextBox { Location = new Point(10, 110), Size = new Size(400, 24), CharacterCasing = CharacterCasing.Upper, Name = "txtCode" };
            btnOK = new KryptonButton { Location = new Point(200, 150), Size = new Size(100, 30), Name = "btnOK" };
            btnOK.Values.Text = Resources.stringOK;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new KryptonButton { Location = new Point(310, 150), Size = new Size(100, 30), DialogResult = DialogResult.Cancel, Name = "btnCancel" };
            btnCancel.Values.Text = Resources.stringCancel;
            Controls.AddRange(new Control[] { lblInfo, txtMachineKey, txtCode, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ActiveControl = txtCode;
            ClientSize = new Size(420, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = Resources.stringLicenseCenter;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                _expiry = Keys.ValidateExpiry(txtCode.Text.Trim());
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show(ex.Message, Resources.stringLicenseCenter, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Keys.StoreKey(_expiry);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns the licence to run under, or null when there is none and the user cancels.
        /// </summary>
        public static ExpiryInformation GetExpiry()
        {
            ExpiryInformation stored = null;
            try
            {
                stored = Keys.IsRegistered();
            }
            catch
            {
                stored = null;
            }

            if (stored != null && stored.ExpiryDate.Date >= DateTime.Now.Date)
            {
                int days = (stored.ExpiryDate.Date - DateTime.Now.Date).Days;
                if (stored.WarningDays <= 0 || days > stored.WarningDays)
                    return stored;

                string question = days == 0 ? Resources.stringExpiringQuestionToday : days == 1 ? Resources.stringExpiringQuestionTomorrow : string.Format(Resources.stringExpiringQuestionDays, days);
                if (KryptonMessageBox.Show(question, Resources.stringLicenseExpiring, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return stored;
            }

            using (LicenseForm form = new LicenseForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                    return form._expiry;
            }

            // A licence that is still valid stays in force when no new code is entered.
            return stored != null && stored.ExpiryDate.Date >= DateTime.Now.Date ? stored : null;
        }
    }
}
