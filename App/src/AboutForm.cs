using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using idllfunc;

class AboutForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.RichTextBox infoTextBox;

    public AboutForm()
    {
        InitializeComponent();
		string[] s = new string[8];
		s[0]=AssemblyProduct;
		s[1]=Support.StringHelper.DecodeBase64("IAB2AC4A");
		s[2]=AssemblyVersion;
		s[3]=Support.StringHelper.DecodeBase64("DQANAA==");
		s[4]=AssemblyCopyright;
		s[5]=Support.StringHelper.DecodeBase64("DQANAA==");
		s[6]=AssemblyDescription;
		s[7]=Support.StringHelper.DecodeBase64("DQANAGgAdAB0AHAAOgAvAC8AdwB3AHcALgBwAHIAbwAtAG4AZQB0AHcAbwByAGsAcwAuAG8AcgBnAA==");
		infoTextBox.AppendText(string.Concat(s));
	}

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent does not assign components, so this null check is what keeps Dispose
        // from throwing a NullReferenceException.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// SuspendLayout and ResumeLayout(false) batch these property changes. The text box's location
    /// (255, 33) and size (304, 223) are the numbers the paint handler's margins are built around.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        infoTextBox = new System.Windows.Forms.RichTextBox();
        SuspendLayout();
        infoTextBox.AcceptsTab = true;
        infoTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        infoTextBox.BulletIndent = 5;
        infoTextBox.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        infoTextBox.HideSelection = false;
        infoTextBox.Location = new System.Drawing.Point(255, 33);
        infoTextBox.Name = Support.StringHelper.DecodeBase64("bABiAGwASQBuAGYAbwA=");
        infoTextBox.ReadOnly = true;
        infoTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
        infoTextBox.ShortcutsEnabled = false;
        infoTextBox.Size = new System.Drawing.Size(304, 223);
        infoTextBox.TabIndex = 0;
        infoTextBox.TabStop = false;
        infoTextBox.Text = "";
        AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.Black;
        ClientSize = new System.Drawing.Size(572, 269);
        Controls.Add(infoTextBox);
        Font = new System.Drawing.Font(Support.StringHelper.DecodeBase64("UwBlAGcAbwBlACAAVQBJAA=="), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Icon = (System.Drawing.Icon)resources.GetObject(Support.StringHelper.DecodeBase64("JAB0AGgAaQBzAC4ASQBjAG8AbgA="));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = Support.StringHelper.DecodeBase64("QQBiAG8AdQB0AA==");
        Padding = new System.Windows.Forms.Padding(10);
        ShowInTaskbar = false;
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = Support.StringHelper.DecodeBase64("QQBiAG8AdQB0AA==");
        Paint += new System.Windows.Forms.PaintEventHandler(AboutForm_Paint);
        ResumeLayout(false);
    }

    public string AssemblyTitle
    {
        get
        {
            System.Attribute[] attributes = System.Attribute.GetCustomAttributes(
                System.Reflection.Assembly.GetExecutingAssembly(), attributeType: typeof(System.Reflection.AssemblyTitleAttribute));
            if (attributes.Length > 0)
            {
                System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
                if (titleAttribute.Title != "")
                {
                    return titleAttribute.Title;
                }
            }
            // If there is no title attribute, or its title is empty, this falls back to the
            // assembly's file name without its extension, taken from CodeBase.
            return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
        }
    }

    public string AssemblyVersion
    {
        get
        {
            // Version.ToString gives all four parts, for example 1.2.0.0.
            return System.Reflection.Assembly.GetExecutingAssembly()
                .GetName().Version.ToString();
        }
    }

    public string AssemblyDescription
    {
        get
        {
            System.Attribute[] attributes = System.Attribute.GetCustomAttributes(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyDescriptionAttribute));
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
        }
    }

    public string AssemblyProduct
    {
        get
        {
            // Get all Product attributes on this assembly
            System.Attribute[] attributes
                = System.Attribute.GetCustomAttributes(
                    System.Reflection.Assembly.GetExecutingAssembly(),
                    typeof(System.Reflection.AssemblyProductAttribute));

            // If there aren't any Product attributes, return an empty string
            if (attributes.Length == 0)
            {
                return "";
            }
            // If there is a Product attribute, return its value
            return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
        }
    }

    public string AssemblyCopyright
    {
        get
        {
            System.Attribute[] attributes
                = System.Attribute.GetCustomAttributes(
                    System.Reflection.Assembly.GetExecutingAssembly(),
                    typeof(System.Reflection.AssemblyCopyrightAttribute));

            if (attributes.Length == 0)
            {
                return "";
            }
            return ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }
    }

    public string AssemblyCompany
    {
        get
        {
            System.Attribute[] attributes
                = System.Attribute.GetCustomAttributes(
                    System.Reflection.Assembly.GetExecutingAssembly(),
                    typeof(System.Reflection.AssemblyCompanyAttribute));
            if (attributes.Length == 0)
            {
                return "";
            }
            return ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;
        }
    }

    private void AboutForm_Paint(object sender, PaintEventArgs e)
	{
		idllfunc.idllfunc glass=new idllfunc.idllfunc();
		if(System.Environment.OSVersion.Version.Major>= 6)
		{
			// The margins frame exactly the text box. Left 255 and top 33 equal its location.
			// Right is 572 - (255 + 304) = 13 and bottom is 269 - (33 + 223) = 13, the client size
			// minus its far edges.
			idllfunc.idllfunc.MARGINS margins = new idllfunc.idllfunc.MARGINS();
			margins.cxLeftWidth = 255;
			margins.cxRightWidth = 13;
			margins.cyTopHeight = 33;
			margins.cyBottomHeight = 13;
			glass.drawGlass(Handle, margins);
		}
		else
		{
			BackColor = System.Drawing.SystemColors.Control;
		}
		// This runs after either branch, so the image at (0, 0) is drawn on every paint whatever
		// the OS version.
		e.Graphics.DrawImage(ImageResources.Resources2.AboutImage, new System.Drawing.Point(0, 0));
    }
}
