/*
 * Shows the activation dialog. The constructor splits the request and serial codes prepared by
 * Program into four-character groups for the read-only boxes, and the copy buttons join them back
 * onto the clipboard. The paste button fills the activation box, and Valider passes its text to
 * Program.Active, which Main checks once the dialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace EleActivation
{
    public partial class Activation : Form
    {
        public Activation()
        {
            InitializeComponent();
            string[] requestGroups = Split(Program.Request);
            string[] serialGroups = Split(Program.Serial);
            
            txtReq1.Text = requestGroups[0];
            txtReq2.Text = requestGroups[1];
            txtReq3.Text = requestGroups[2];
            txtReq4.Text = requestGroups[3];
            txtSerial1.Text = serialGroups[0];
            txtSerial2.Text = serialGroups[1];
            txtSerial3.Text = serialGroups[2];
            txtSerial4.Text = serialGroups[3];
        }

        /// <summary>
        /// Needs at least 16 characters, since shorter input makes Substring throw; e.g.
        /// "0123456789ABCDEF" gives 0123, 4567, 89AB, CDEF.
        /// </summary>
        private string[] Split(string s)
        {
            return new string[4]
            {
                s.Substring(0, 4),
                s.Substring(4, 4),
                s.Substring(8, 4),
                s.Substring(12, 4)
            };
        }

        private void cmdSerial_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtSerial1.Text + txtSerial2.Text + txtSerial3.Text + txtSerial4.Text);
        }

        private void cmdReq_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtReq1.Text + txtReq2.Text + txtReq3.Text + txtReq4.Text);
        }

        private void cmdDef_Click(object sender, EventArgs e)
        {
            txtDef1.Text = Clipboard.GetText();
        }

        private void cmdValid_Click(object sender, EventArgs e)
        {
            Program.Active = txtDef1.Text;
        }
    }
}
