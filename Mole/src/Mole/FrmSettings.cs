using System;
using System.Configuration;
using System.Windows.Forms;
using Mole.Properties;

namespace Mole
{
    /// <summary>
    /// Edits the program's settings; OK saves them for the next start, Cancel drops the changes.
    /// </summary>
    public partial class FrmSettings : Form
    {
        public FrmSettings()
        {
            InitializeComponent();
            this.pgSettings.SelectedObject = Settings.Default;
        }

        private void FrmSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // Mono writes a setting's value only once it has been set, so each is set before saving.
                foreach (SettingsProperty property in Settings.Default.Properties)
                {
                    Settings.Default[property.Name] = Settings.Default[property.Name];
                }
                Settings.Default.Save();
            }
            else
            {
                Settings.Default.Reload();
            }
        }
    }
}
