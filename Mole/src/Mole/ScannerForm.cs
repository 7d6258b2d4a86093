using System.Windows.Forms;

namespace Mole
{
    /// <summary>
    /// Asks for a project name and the URLs to scan, one a line.
    /// </summary>
    public partial class ScannerForm : Form
    {
        public ScannerForm()
        {
            InitializeComponent();
        }

        public string ProjectName
        {
            get { return txtProject.Text.Trim(); }
        }

        public string Urls
        {
            get { return txtUrls.Text; }
        }
    }
}
