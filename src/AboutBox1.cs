using System;
using System.Reflection;
using System.Windows.Forms;

namespace SELDAREL
{
    /// <summary>The product name, version, copyright, company and description of this assembly.</summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            var assembly = Assembly.GetExecutingAssembly();
            labelProductName.Text = Attribute<AssemblyProductAttribute>(assembly).Product;
            labelVersion.Text = "نسخه " + assembly.GetName().Version;
            labelCopyright.Text = Attribute<AssemblyCopyrightAttribute>(assembly).Copyright;
            labelCompanyName.Text = Attribute<AssemblyCompanyAttribute>(assembly).Company;
            textBoxDescription.Text = Attribute<AssemblyDescriptionAttribute>(assembly).Description;
        }

        private static T Attribute<T>(Assembly assembly) where T : Attribute
        {
            return (T) assembly.GetCustomAttributes(typeof(T), false)[0];
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
