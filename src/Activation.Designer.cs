using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using EleActivation.Properties;

namespace EleActivation
{
	public partial class Activation : Form
	{
		private IContainer components;

		private GroupBox grpText;

		private Label lblDescr;

		private Button cmdReq;

		private Button cmdSerial;

		private TextBox txtReq4;

		private TextBox txtSerial4;

		private TextBox txtReq3;

		private TextBox txtSerial3;

		private TextBox txtReq2;

		private TextBox txtSerial2;

		private TextBox txtReq1;

		private Label lblReq;

		private TextBox txtSerial1;

		private Label lblSerial;

		private Button cmdDef;

		private TextBox txtDef1;

		private Button cmdValid;

		private Button cmdCancel;

		private ToolTip toolTip;

		private GroupBox groupBoxSerieRequete;

		private GroupBox groupBoxActivation;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Activation));
            grpText = new GroupBox();
            lblDescr = new Label();
            txtReq4 = new TextBox();
            txtSerial4 = new TextBox();
            txtReq3 = new TextBox();
            txtSerial3 = new TextBox();
            txtReq2 = new TextBox();
            txtSerial2 = new TextBox();
            txtReq1 = new TextBox();
            lblReq = new Label();
            txtSerial1 = new TextBox();
            lblSerial = new Label();
            txtDef1 = new TextBox();
            cmdValid = new Button();
            cmdCancel = new Button();
            cmdDef = new Button();
            cmdReq = new Button();
            cmdSerial = new Button();
            groupBoxSerieRequete = new GroupBox();
            groupBoxActivation = new GroupBox();
            toolTip = new ToolTip(components);
            grpText.SuspendLayout();
            groupBoxSerieRequete.SuspendLayout();
            groupBoxActivation.SuspendLayout();
            SuspendLayout();
            grpText.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            grpText.Controls.Add(lblDescr);
            grpText.Location = new Point(12, 12);
            grpText.Name = "grpText";
            grpText.Size = new Size(377, 108);
            grpText.TabIndex = 0;
            grpText.TabStop = false;
            lblDescr.AutoSize = true;
            lblDescr.Location = new Point(6, 16);
            lblDescr.Name = "lblDescr";
            lblDescr.Size = new Size(354, 78);
            lblDescr.TabIndex = 0;
            lblDescr.Text = componentResourceManager.GetString("lblDescr.Text");
            txtReq4.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            txtReq4.Location = new Point(281, 44);
            txtReq4.Name = "txtReq4";
            txtReq4.ReadOnly = true;
            txtReq4.Size = new Size(50, 20);
            txtReq4.TabIndex = 23;
            txtReq4.TabStop = false;
            txtReq4.TextAlign = HorizontalAlignment.Center;
            txtSerial4.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            txtSerial4.Location = new Point(281, 14);
            txtSerial4.Name = "txtSerial4";
            txtSerial4.ReadOnly = true;
            txtSerial4.Size = new Size(50, 20);
            txtSerial4.TabIndex = 22;
            txtSerial4.TabStop = false;
            txtSerial4.TextAlign = HorizontalAlignment.Center;
            txtReq3.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            txtReq3.Location = new Point(225, 44);
            txtReq3.Name = "txtReq3";
            txtReq3.ReadOnly = true;
            txtReq3.Size = new Size(50, 20);
            txtReq3.TabIndex = 21;
            txtReq3.TabStop = false;
            txtReq3.TextAlign = HorizontalAlignment.Center;
            txtSerial3.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            txtSerial3.Location = new Point(225, 14);
            txtSerial3.Name = "txtSerial3";
            txtSerial3.ReadOnly = true;
            txtSerial3.Size = new Size(50, 20);
            txtSerial3.TabIndex = 20;
            txtSerial3.TabStop = false;
            txtSerial3.TextAlign = HorizontalAlignment.Center;
            txtReq2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            txtReq2.Location = new Point(169, 44);
            txtReq2.Name = "txtReq2";
            txtReq2.ReadOnly = true;
            txtReq2.Size = new Size(50, 20);
            txtReq2.TabIndex = 19;
            txtReq2.TabStop = false;
            txtReq2.TextAlign = HorizontalAlignment.Center;
            txtSerial2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            txtSerial2.Location = new Point(169, 14);
            txtSerial2.Name = "txtSerial2";
            txtSerial2.ReadOnly = true;
            txtSerial2.Size = new Size(50, 20);
            txtSerial2.TabIndex = 18;
            txtSerial2.TabStop = false;
            txtSerial2.TextAlign = HorizontalAlignment.Center;
            txtReq1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            txtReq1.Location = new Point(113, 44);
            txtReq1.Name = "txtReq1";
            txtReq1.ReadOnly = true;
            txtReq1.Size = new Size(50, 20);
            txtReq1.TabIndex = 17;
            txtReq1.TabStop = false;
            txtReq1.TextAlign = HorizontalAlignment.Center;
            lblReq.AutoSize = true;
            lblReq.Location = new Point(6, 48);
            lblReq.Name = "lblReq";
            lblReq.Size = new Size(86, 13);
            lblReq.TabIndex = 16;
            lblReq.Text = "Code de requete";
            txtSerial1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            txtSerial1.Location = new Point(113, 14);
            txtSerial1.Name = "txtSerial1";
            txtSerial1.ReadOnly = true;
            txtSerial1.Size = new Size(50, 20);
            txtSerial1.TabIndex = 15;
            txtSerial1.TabStop = false;
            txtSerial1.TextAlign = HorizontalAlignment.Center;
            lblSerial.AutoSize = true;
            lblSerial.Location = new Point(6, 18);
            lblSerial.Name = "lblSerial";
            lblSerial.Size = new Size(64, 13);
            lblSerial.TabIndex = 14;
            lblSerial.Text = "No. de série";
            txtDef1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtDef1.Location = new Point(113, 21);
            txtDef1.Name = "txtDef1";
            txtDef1.Size = new Size(218, 20);
            txtDef1.TabIndex = 3;
            txtDef1.TextAlign = HorizontalAlignment.Center;
            cmdValid.Anchor = AnchorStyles.Bottom;
            cmdValid.DialogResult = DialogResult.OK;
            cmdValid.Location = new Point(111, 276);
            cmdValid.Name = "cmdValid";
            cmdValid.Size = new Size(75, 23);
            cmdValid.TabIndex = 1;
            cmdValid.Text = "Valider";
            cmdValid.UseVisualStyleBackColor = true;
            cmdValid.Click += cmdValid_Click;
            cmdCancel.Anchor = AnchorStyles.Bottom;
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(218, 276);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 2;
            cmdCancel.Text = "Annuler";
            cmdCancel.UseVisualStyleBackColor = true;
            cmdDef.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            cmdDef.Image = Resources.Paste;
            cmdDef.Location = new Point(348, 19);
            cmdDef.Name = "cmdDef";
            cmdDef.Size = new Size(23, 23);
            cmdDef.TabIndex = 7;
            cmdDef.TabStop = false;
            toolTip.SetToolTip(cmdDef, "Coller");
            cmdDef.UseVisualStyleBackColor = true;
            cmdDef.Click += cmdDef_Click;
            cmdReq.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            cmdReq.Image = Resources.Copy;
            cmdReq.Location = new Point(348, 42);
            cmdReq.Name = "cmdReq";
            cmdReq.Size = new Size(23, 23);
            cmdReq.TabIndex = 2;
            cmdReq.TabStop = false;
            toolTip.SetToolTip(cmdReq, "Copier");
            cmdReq.UseVisualStyleBackColor = true;
            cmdReq.Click += cmdReq_Click;
            cmdSerial.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            cmdSerial.Image = Resources.Copy;
            cmdSerial.Location = new Point(348, 13);
            cmdSerial.Name = "cmdSerial";
            cmdSerial.Size = new Size(23, 23);
            cmdSerial.TabIndex = 1;
            cmdSerial.TabStop = false;
            toolTip.SetToolTip(cmdSerial, "Copier");
            cmdSerial.UseVisualStyleBackColor = true;
            cmdSerial.Click += cmdSerial_Click;
            groupBoxSerieRequete.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupBoxSerieRequete.Controls.Add(lblSerial);
            groupBoxSerieRequete.Controls.Add(txtSerial1);
            groupBoxSerieRequete.Controls.Add(lblReq);
            groupBoxSerieRequete.Controls.Add(txtReq1);
            groupBoxSerieRequete.Controls.Add(txtSerial2);
            groupBoxSerieRequete.Controls.Add(txtReq2);
            groupBoxSerieRequete.Controls.Add(txtSerial3);
            groupBoxSerieRequete.Controls.Add(txtReq3);
            groupBoxSerieRequete.Controls.Add(txtSerial4);
            groupBoxSerieRequete.Controls.Add(cmdReq);
            groupBoxSerieRequete.Controls.Add(txtReq4);
            groupBoxSerieRequete.Controls.Add(cmdSerial);
            groupBoxSerieRequete.Location = new Point(12, 132);
            groupBoxSerieRequete.Name = "groupBoxSerieRequete";
            groupBoxSerieRequete.Size = new Size(377, 73);
            groupBoxSerieRequete.TabIndex = 29;
            groupBoxSerieRequete.TabStop = false;
            groupBoxActivation.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupBoxActivation.Controls.Add(cmdDef);
            groupBoxActivation.Controls.Add(txtDef1);
            groupBoxActivation.Location = new Point(12, 211);
            groupBoxActivation.Name = "groupBoxActivation";
            groupBoxActivation.Size = new Size(377, 52);
            groupBoxActivation.TabIndex = 30;
            groupBoxActivation.TabStop = false;
            groupBoxActivation.Text = "Code d'activation";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(404, 311);
            ControlBox = false;
            base.Controls.Add(groupBoxActivation);
            base.Controls.Add(groupBoxSerieRequete);
            base.Controls.Add(cmdCancel);
            base.Controls.Add(cmdValid);
            base.Controls.Add(grpText);
            base.Name = "Activation";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Saisie du code d'activation pour CADnorm ELE 21-23";
            grpText.ResumeLayout(false);
            grpText.PerformLayout();
            groupBoxSerieRequete.ResumeLayout(false);
            groupBoxSerieRequete.PerformLayout();
            groupBoxActivation.ResumeLayout(false);
            groupBoxActivation.PerformLayout();
            ResumeLayout(false);
		}
	}
}
