/*
 * Walks the user through a four-tab wizard (Start, Generate Private Key, Generate CSR, Create PFX)
 * that runs an openssl.exe stored under the common application data folder. Each customer gets a
 * folder named after the entered customer name, which holds a password file, private.key,
 * customer.csr and finally WebPortal_SHA1.pfx. The Start step uses ProcessState to find which of
 * these files already exist and jumps to the first tab whose step is still needed. The folder and
 * password-file paths live in fields that several handlers overwrite, so later steps depend on the
 * customer name typed on the Start tab.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CreateCSR
{
	public class CreateCSR : System.Windows.Forms.Form
	{
		#region InitComponent
		private System.ComponentModel.IContainer components;
		#endregion
		#region Private Data
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tb_Country;
		private System.Windows.Forms.TextBox tb_State;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tb_City;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tb_DomainName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btn_GenerateCsr;
		private System.Windows.Forms.ErrorProvider err;
		private System.Windows.Forms.RichTextBox rtb_CSR;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tab_Private;
		private System.Windows.Forms.TabPage tab_CSR;
		private System.Windows.Forms.TabPage tab_PFX;

		/// <summary>
		/// Full path to openssl.exe, set in the constructor; every step checks that it exists
		/// before starting a process.
		/// </summary>
		private string m_OpenSSlPath = string.Empty;
		private string m_CertificatesPath = string.Empty;
		/// <summary>
		/// Per-customer folder, rebuilt from tb_CustomerName by ProcessState,
		/// tb_CustomerName_Leave, btn_StartNext_Click and btn_CreatePfx_Click; a blank name makes
		/// it equal to m_CertificatesPath, because Path.Combine with an empty second part returns
		/// the first.
		/// </summary>
		private string m_CustomerPath = string.Empty;

		/// <summary>
		/// Path of KeyPw.kpw in the customer folder, passed to openssl as a file: password source.
		/// </summary>
		private string m_PassWordFile = string.Empty;
		private string m_PrivateKeyFile = string.Empty;

		private System.Windows.Forms.Button btn_RsaNext;
		private System.Windows.Forms.TextBox tb_RsaItems;
		private System.Windows.Forms.TextBox tb_CsrWhere;
		private System.Windows.Forms.Button btn_CreatePfx;
		private System.Windows.Forms.Button btn_Browse;
		private System.Windows.Forms.TextBox tb_CrtFile;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tb_CrtItems;
		private System.Windows.Forms.RichTextBox rtb_Pfx;
		private System.Windows.Forms.Button btn_Done;
		/// <summary>
		/// Certificate chosen in btn_Browse_Click; reset to empty each time the dialog opens, so
		/// cancelling leaves it empty and blocks PFX creation.
		/// </summary>
		private string m_CrtFile = string.Empty;
		private System.Windows.Forms.TabPage tab_Start;
		private System.Windows.Forms.Button btn_StartNext;
		private System.Windows.Forms.TextBox tb_PrivateKeyPw;
		private System.Windows.Forms.Label lbl_PrivateKeyPw;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox tb_CustomerName;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox tb_NotSupported;
		/// <summary>
		/// Characters rejected in the private key password by btn_StartNext_Click through
		/// IndexOfAny; m_NotSupportedChars below is only the display form for the tooltip and hint
		/// box, so the two must be edited together.
		/// </summary>
		private char[] m_NotSupported = {'`','$','&','(',')','|','"',';','\\','<','>','?'};
		private string m_NotSupportedChars = "`  $  &  )  (  |  \"  ;  \\  <  >  ?";

		#region FORM_Start_PW
		/// <summary>
		/// Result of ProcessState: None means the customer folder, password file or private key is
		/// missing, PrivateKey means a key exists without a CSR, CSR means both exist.
		/// </summary>
		private enum eProcessState
		{
			None, PrivateKey, CSR
		};
		#endregion
		#endregion

		#region Constructor
		public CreateCSR()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			toolTip1.SetToolTip(this.tb_Country, "Enter a 2 character Country Code");
			toolTip1.SetToolTip(this.tb_State, "Enter a 2 character State Code");
			toolTip1.SetToolTip(this.tb_City, "Enter up to 30 characters for City.  Note embedded spaces are not allowed.");
			toolTip1.SetToolTip(this.tb_DomainName, "Enter the Domain Name.  If using a Wildcard then enter *.DomainName.ext");
			toolTip1.SetToolTip(this.tb_PrivateKeyPw, "This is your Private Key passphrase.  " +
                "It may not contain any of the following characters\r\n" + m_NotSupportedChars + "\r\nand cannot contain spaces");

			tb_NotSupported.Text = "Characters you may not use in your password:\r\n   " + m_NotSupportedChars + " and spaces";

			// Both paths sit under the common application data folder, so every Windows user of
			// the machine shares the same openssl copy and customer folders.
			m_OpenSSlPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "TorsaLor", "CreateCSR",  "OpenSSL-Win64", "bin", "openssl.exe");
			m_CertificatesPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "TorsaLor", "CreateCSR", "_CertificatesCustomer");
		}
		#endregion

		#region QuoteArgument
		/// <summary>
		/// Wraps a value in double quotes after stripping any quotes inside it, so a path with
		/// spaces stays one argument; null becomes an empty quoted string, and ab"c becomes "abc".
		/// </summary>
		private static string QuoteArgument(string value)
		{
			return "\"" + (value ?? string.Empty).Replace("\"", string.Empty) + "\"";
		}
		#endregion

		#region btn_GenerateCsr_Click
		/// <summary>
		/// Validates the CSR fields, runs openssl req against the existing private key and shows
		/// the resulting CSR text; on any failure it returns silently and the text box stays
		/// cleared.
		/// </summary>
		private void btn_GenerateCsr_Click(object sender, System.EventArgs e)
		{
			bool error = false;

			// Only enabled TextBox controls are checked, so the disabled tb_CsrWhere is skipped;
			// each checked box's error is cleared first so a corrected field loses its old marker.
			foreach (Control control in this.tab_CSR.Controls)
			{
				if( control.GetType() == typeof(TextBox) && control.Enabled )
				{
					err.SetError( control,"");
					if(string.IsNullOrWhiteSpace( control.Text) )
					{
						err.SetError( control,"Value must be specified");
						error = true;
					}
				}
				if(tb_City.Text.Contains(" "))	// Data Entry has limited length but City doesn't.  this is a check to prevent
				{								// spaces in the City Name which are not allowed
					err.SetError(this.tb_City,"Embeded spaces are not allowed");
					error = true;
				}
			}

			if(error)
				return;

			this.rtb_CSR.Clear();

			// customer.csr
			string csrPath = System.IO.Path.Combine(m_CustomerPath,"customer.csr");
			string privateKeyPath = System.IO.Path.Combine(m_CustomerPath, "private.key");

			// Geting files path
			string outputFile = csrPath.Replace('\\','/');
			// openssl receives forward-slash paths; the backslash form is kept in csrPath for
			// display and for reading the result.
			string privateKeyFile = privateKeyPath.Replace('\\','/');

			this.tb_CsrWhere.Text = "Your CSR will be written to:\r\n" + csrPath;

			// Command line
			//openssl req -new -key private.key -nodes -out customer.csr -subj/C = Pais/ST = Estado/L = Ciudad/O = Organización/CN = Nombre del dominio

			try
			{
				Process process = new Process();

				String command = m_OpenSSlPath;

				// Validating the existence of OpenSSL file.
				if (!File.Exists(command))
				{
					throw new Exception(String.Format("The executable file \"{0}\" does not exist.", command));
				}

				// -nodes asks req not to encrypt any key it would write; here the existing
				// encrypted key is read with the password taken from the password file.
				string arguments = "req -new -key " + QuoteArgument(privateKeyFile) + " -passin " + QuoteArgument("file:" + m_PassWordFile) + " -nodes -out " + QuoteArgument(outputFile);

				// Customer info
				arguments += " -subj " + QuoteArgument("/C=" + tb_Country.Text + "/ST=" + tb_State.Text +
					"/L=" + tb_City.Text + "/O=NA/CN=" + tb_DomainName.Text);

				// Setting process parameters
				process.StartInfo.FileName = command;
				process.StartInfo.Arguments = arguments;
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.CreateNoWindow = true;

				// Starting process
				process.Start();

				process.WaitForExit();
				// A non-zero exit leaves the CSR box empty with no message; the CSR file is only
				// read after a zero exit.
				if(process.ExitCode != 0)
					return;
			}
			catch (Exception)
			{
				return;
			}

			rtb_CSR.Text = System.IO.File.ReadAllText(csrPath);
		}

		#endregion

		#region ProcessState
		/***************************************************************/
		/*  Determines which set of functions need to be next performed*/
		/***************************************************************/
		private eProcessState ProcessState()
		{
			// Besides returning the state, this sets m_CustomerPath and m_PassWordFile, which
			// btn_StartNext_Click then relies on; each check returns at the first missing file, so
			// a folder with a key but no password file still counts as None.
			m_CustomerPath = System.IO.Path.Combine(m_CertificatesPath, tb_CustomerName.Text);

			if(!System.IO.Directory.Exists(m_CustomerPath))
				return eProcessState.None;

			m_PassWordFile = System.IO.Path.Combine(m_CustomerPath, "KeyPw.kpw");

			if(!System.IO.File.Exists(m_PassWordFile))
				return eProcessState.None;

			var privateKey = System.IO.Path.Combine(m_CustomerPath,"private.key");
			if(!System.IO.File.Exists(privateKey))
				return eProcessState.None;

			var csrFile = System.IO.Path.Combine(m_CustomerPath,"customer.csr");
			if(System.IO.File.Exists(csrFile))
				return eProcessState.CSR;
			else
				return eProcessState.PrivateKey;
		}
		#endregion

		#region btn_StartNext_Click
		/// <summary>
		/// Resumes at the PFX or CSR tab when earlier files exist; otherwise validates the name and
		/// password, creates the folders and password file, and moves to the private key tab.
		/// </summary>
		private void btn_StartNext_Click(object sender, System.EventArgs e)
		{
			bool error = false;

			switch(ProcessState())
			{
				case eProcessState.CSR:
					this.tabControl1.SelectTab(this.tab_PFX);
					return;
				case eProcessState.PrivateKey:
					this.tabControl1.SelectTab(this.tab_CSR);
					return;
			}


			if(String.IsNullOrWhiteSpace(tb_CustomerName.Text))
			{
				err.SetError(this.tb_CustomerName, "You must enter a customer name");
				error = true;
			}

			// A password is required only when the customer folder has no KeyPw.kpw yet.
			if(!System.IO.File.Exists(System.IO.Path.Combine(m_CustomerPath,"KeyPw.kpw")) && string.IsNullOrWhiteSpace(tb_PrivateKeyPw.Text))
			{
				err.SetError(this.tb_PrivateKeyPw, "You must enter a Private Key Password");
				error = true;
			}

			string badCharMessage = String.Empty;
			if(tb_PrivateKeyPw.Text.IndexOfAny(m_NotSupported) >= 0)
			{
				badCharMessage = "Your password contains one or more invalid characters";
				error = true;
			}

		    // Both password problems share one message: "a$ b" yields "Your password contains one
		    // or more invalid characters and cannot contain spaces".
		    if(tb_PrivateKeyPw.Text.Contains(' '))
			{
				if(string.IsNullOrEmpty(badCharMessage))
				    badCharMessage = "Your password cannot contain spaces";
				else
					badCharMessage += " and cannot contain spaces";

				error = true;
			}


			if(error)
			{
				if(!string.IsNullOrEmpty(badCharMessage))
					this.err.SetError(tb_PrivateKeyPw, badCharMessage);
				return;
			}


            /*******************/
            /* create the path */
            /*******************/
			m_CustomerPath = System.IO.Path.Combine(m_CertificatesPath, tb_CustomerName.Text);
			m_PassWordFile = System.IO.Path.Combine(m_CustomerPath,"KeyPw.kpw");

            // When the certificates root is new, the customer folder and password file cannot
            // exist yet, so both are created without further checks.
            if(!System.IO.Directory.Exists(m_CertificatesPath))
            {
                System.IO.Directory.CreateDirectory(m_CertificatesPath);
                System.IO.Directory.CreateDirectory(m_CustomerPath);

                // The password is written twice on separate lines; when the same file is given to
                // both -passin and -passout, openssl takes the first line as input password and
                // the second as output password, as the pkcs12 step does.
                using (System.IO.FileStream fileStream = new System.IO.FileStream(m_PassWordFile,System.IO.FileMode.CreateNew))
				{
					var eol = System.Text.Encoding.ASCII.GetBytes(Environment.NewLine);
					var pwBytes = System.Text.Encoding.ASCII.GetBytes(tb_PrivateKeyPw.Text);
					fileStream.Write(pwBytes,0,pwBytes.Length);
					fileStream.Write(eol,0,eol.Length);
					fileStream.Write(pwBytes,0,pwBytes.Length);
				}
			}
			else
			{
				if(!System.IO.Directory.Exists(m_CustomerPath))
					System.IO.Directory.CreateDirectory(m_CustomerPath);

				if(!System.IO.File.Exists(this.m_PassWordFile))
				{
					using (System.IO.FileStream fileStream = new System.IO.FileStream(m_PassWordFile,System.IO.FileMode.CreateNew))
					{
						var eol = System.Text.Encoding.ASCII.GetBytes(Environment.NewLine);
						var pwBytes = System.Text.Encoding.ASCII.GetBytes(tb_PrivateKeyPw.Text);
						fileStream.Write(pwBytes,0,pwBytes.Length);
						fileStream.Write(eol,0,eol.Length);
						fileStream.Write(pwBytes,0,pwBytes.Length);
					}
				}
			}
			this.tabControl1.SelectTab(this.tab_Private);
		}
		#endregion

		#region tb_CustomerName_Leave
		/// <summary>
		/// Shows the password box, its label and the character hint only when the typed customer
		/// has no password file, and moves focus there.
		/// </summary>
		private void tb_CustomerName_Leave(object sender, EventArgs e)
		{
			m_CustomerPath = System.IO.Path.Combine(m_CertificatesPath, tb_CustomerName.Text);
			m_PassWordFile =System.IO.Path.Combine(m_CustomerPath,"KeyPw.kpw");

            if(!System.IO.File.Exists(m_PassWordFile))
            {
				this.lbl_PrivateKeyPw.Visible = true;
				this.tb_PrivateKeyPw.Visible = true;
				tb_NotSupported.Visible = true;
				tb_PrivateKeyPw.Focus();
			}
		}
		#endregion

		#region btn_RsaNext_Click
		/// <summary>
		/// Runs openssl genrsa to write a 2048-bit RSA key, encrypted with DES3 using the password
		/// file, into the customer folder; it moves to the CSR tab only when openssl exits with
		/// zero.
		/// </summary>
		private void btn_RsaNext_Click(object sender, System.EventArgs e)
		{
			// Geting path
			string privateKeyFile = System.IO.Path.Combine(m_CustomerPath,"private.key");

			// Geting path
			string outputFile = privateKeyFile.Replace('\\','/');

			this.tb_RsaItems.Text = "Your Private Key will be written to:\r\n" + privateKeyFile;

			// Command line
			// openssl.exe genrsa -out {FileName} -des3 -passout file: 2048

			try
			{
				Process process = new Process();

				String command = m_OpenSSlPath;

				// Validating the existence of OpenSSL file.
				if (!File.Exists(command))
				{
					throw new Exception(String.Format("The executable file \"{0}\" does not exist.", command));
				}

				string arguments = "genrsa -out " + QuoteArgument(outputFile) + " -des3 -passout " + QuoteArgument("file:" + m_PassWordFile) + " 2048";

				// Setting process parameters
				process.StartInfo.FileName = command;
				process.StartInfo.Arguments = arguments;
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.CreateNoWindow = true;

				// Starting process
				process.Start();

				process.WaitForExit();
				if(process.ExitCode != 0)
					return;
			}
			catch (Exception)
			{
				return;
			}
			this.tabControl1.SelectTab(this.tab_CSR);
		}
		#endregion

		#region btn_CreatePfx_Click
		/// <summary>
		/// Packs the chosen certificate and the private key into WebPortal_SHA1.pfx, using the
		/// password file both to open the key and to protect the PFX.
		/// </summary>
		private void btn_CreatePfx_Click(object sender1, System.EventArgs e)
		{
			if(String.IsNullOrWhiteSpace(m_CrtFile))
			{
				err.SetError(this.tb_CrtFile,"You must specify the location of the Certificate File");
				return;
			}

			// Browse stays disabled after a successful export; only the error path re-enables it.
			this.btn_Browse.Enabled = false;
			// Create Path for the .pfx
			m_CustomerPath = System.IO.Path.Combine(m_CertificatesPath, tb_CustomerName.Text);
			m_PrivateKeyFile = System.IO.Path.Combine(m_CustomerPath,"private.key");

			string pfxFile = System.IO.Path.Combine(m_CustomerPath,"WebPortal_SHA1.pfx");

			// Getting files path
			string crtFile = m_CrtFile.Replace('\\','/');
			string privateKeyFile = m_PrivateKeyFile.Replace('\\','/');
			string pwFile = m_PassWordFile.Replace('\\','/');
			string outputFile = pfxFile.Replace('\\','/');

			this.tb_CrtItems.Text = "Your .pfx file will be written to: " + pfxFile;
			this.rtb_Pfx.Clear();

			bool error = false;
			// Command line
			// openssl pkcs12 -export -in certificate.crt -inkey private.key -passin file:KeyPw.kpw -passout file:KeyPw.kpw -out SHA1.pfx

			try
			{
				StringBuilder sb_Out = new StringBuilder();
				StringBuilder sb_Error = new StringBuilder();

				Process process = new Process();

				String command = m_OpenSSlPath;

				// Validating the existence of OpenSSL file.
				if (!File.Exists(command))
				{
					throw new Exception(String.Format("The executable file \"{0}\" does not exist.", command));
				}

				string arguments = "pkcs12 -export -in " + QuoteArgument(crtFile) + " -inkey " + QuoteArgument(privateKeyFile) + " -passin " + QuoteArgument("file:" + pwFile) + " -passout " + QuoteArgument("file:" + pwFile) + " -out " + QuoteArgument(outputFile);

				// Setting process parameters
				process.StartInfo.FileName = command;
				process.StartInfo.Arguments = arguments;
				process.StartInfo.UseShellExecute = false;

				// Redirection requires UseShellExecute to be false, which is set just above.
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.RedirectStandardError = true;

				process.OutputDataReceived += (sender, eventArgs) => sb_Out.AppendLine(eventArgs.Data);
				process.ErrorDataReceived += (sender, eventArgs) => sb_Error.AppendLine(eventArgs.Data);

				process.StartInfo.CreateNoWindow = true;

				// Starting process
				process.Start();

				// Both streams are read asynchronously before WaitForExit, so a full output pipe
				// cannot stall the child while this thread waits.
				process.BeginErrorReadLine();
				process.BeginOutputReadLine();

				process.WaitForExit();

				// Any non-blank stderr text counts as failure, whatever the exit code; both
				// streams are shown in rtb_Pfx either way.
				this.rtb_Pfx.AppendText(sb_Out.ToString());
				// Should be empty if no erroe.
				if(!String.IsNullOrWhiteSpace(sb_Error.ToString()))
					error = true;
				this.rtb_Pfx.AppendText(sb_Error.ToString());
			}
			catch (Exception)
			{
				return;
			}

			if(error)
			{
				this.rtb_Pfx.AppendText("There was an error creating the PFX file");
				this.btn_Browse.Enabled = true;
				return;
			}

			this.rtb_Pfx.AppendText("WebPortal_SHA1.pfx was written to " + pfxFile + ".");
			this.rtb_Pfx.AppendText("You will need to copy " + pfxFile + " to where you are installing the\r\nTorsaLor Web Server.");
			// After success Create PFX is disabled and only Done remains, which closes the form.
			this.btn_CreatePfx.Enabled = false;
			this.btn_Done.Visible = true;

			return;
		}
		#endregion

		#region btn_Browse_Click
		/// <summary>
		/// Opens a file dialog with no filter, so any file can be picked as the certificate.
		/// </summary>
		private void btn_Browse_Click(object sender, EventArgs e)
		{
			this.m_CrtFile = String.Empty;
			using (var oDialog= new System.Windows.Forms.OpenFileDialog())
			{
				if (oDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					m_CrtFile = oDialog.FileName;
					tb_CrtFile.Text = m_CrtFile;
				}
			}
		}
		#endregion

		#region btn_Done_Click
		private void btn_Done_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the tooltip and error provider created in InitializeComponent.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region InitializeComponent...

		/// <summary>
		/// Builds the four tab pages in wizard order and wires the button clicks and the customer
		/// name Leave handler; the password label, box and hint start hidden, and Country and State
		/// accept at most 2 characters, City 30 and Domain Name 60.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateCSR));
			this.label1 = new System.Windows.Forms.Label();
			this.tb_Country = new System.Windows.Forms.TextBox();
			this.tb_State = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tb_City = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tb_DomainName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btn_GenerateCsr = new System.Windows.Forms.Button();
			this.err = new System.Windows.Forms.ErrorProvider(this.components);
			this.rtb_CSR = new System.Windows.Forms.RichTextBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tab_Start = new System.Windows.Forms.TabPage();
			this.tb_NotSupported = new System.Windows.Forms.TextBox();
			this.btn_StartNext = new System.Windows.Forms.Button();
			this.tb_PrivateKeyPw = new System.Windows.Forms.TextBox();
			this.lbl_PrivateKeyPw = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.tb_CustomerName = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.tab_Private = new System.Windows.Forms.TabPage();
			this.tb_RsaItems = new System.Windows.Forms.TextBox();
			this.btn_RsaNext = new System.Windows.Forms.Button();
			this.tab_CSR = new System.Windows.Forms.TabPage();
			this.tb_CsrWhere = new System.Windows.Forms.TextBox();
			this.tab_PFX = new System.Windows.Forms.TabPage();
			this.btn_Done = new System.Windows.Forms.Button();
			this.rtb_Pfx = new System.Windows.Forms.RichTextBox();
			this.tb_CrtItems = new System.Windows.Forms.TextBox();
			this.btn_Browse = new System.Windows.Forms.Button();
			this.tb_CrtFile = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btn_CreatePfx = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tab_Start.SuspendLayout();
			this.tab_Private.SuspendLayout();
			this.tab_CSR.SuspendLayout();
			this.tab_PFX.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(25, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Country";
			// 
			// tb_Country
			// 
			this.tb_Country.Location = new System.Drawing.Point(74, 21);
			this.tb_Country.MaxLength = 2;
			this.tb_Country.Name = "tb_Country";
			this.tb_Country.Size = new System.Drawing.Size(43, 20);
			this.tb_Country.TabIndex = 0;
			// 
			// tb_State
			// 
			this.tb_State.Location = new System.Drawing.Point(74, 47);
			this.tb_State.MaxLength = 2;
			this.tb_State.Name = "tb_State";
			this.tb_State.Size = new System.Drawing.Size(43, 20);
			this.tb_State.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(36, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "State";
			// 
			// tb_City
			// 
			this.tb_City.Location = new System.Drawing.Point(74, 73);
			this.tb_City.MaxLength = 30;
			this.tb_City.Name = "tb_City";
			this.tb_City.Size = new System.Drawing.Size(149, 20);
			this.tb_City.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(44, 76);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "City";
			// 
			// tb_DomainName
			// 
			this.tb_DomainName.Location = new System.Drawing.Point(106, 115);
			this.tb_DomainName.MaxLength = 60;
			this.tb_DomainName.Name = "tb_DomainName";
			this.tb_DomainName.Size = new System.Drawing.Size(302, 20);
			this.tb_DomainName.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(26, 118);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Domain Name";
			// 
			// btn_GenerateCsr
			// 
			this.btn_GenerateCsr.Location = new System.Drawing.Point(511, 17);
			this.btn_GenerateCsr.Name = "btn_GenerateCsr";
			this.btn_GenerateCsr.Size = new System.Drawing.Size(226, 23);
			this.btn_GenerateCsr.TabIndex = 6;
			this.btn_GenerateCsr.Text = "Generate CSR";
			this.btn_GenerateCsr.UseVisualStyleBackColor = true;
			this.btn_GenerateCsr.Click += new System.EventHandler(this.btn_GenerateCsr_Click);
			// 
			// err
			// 
			this.err.ContainerControl = this;
			// 
			// rtb_CSR
			// 
			this.rtb_CSR.Location = new System.Drawing.Point(19, 214);
			this.rtb_CSR.Name = "rtb_CSR";
			this.rtb_CSR.Size = new System.Drawing.Size(718, 330);
			this.rtb_CSR.TabIndex = 9;
			this.rtb_CSR.TabStop = false;
			this.rtb_CSR.Text = "";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tab_Start);
			this.tabControl1.Controls.Add(this.tab_Private);
			this.tabControl1.Controls.Add(this.tab_CSR);
			this.tabControl1.Controls.Add(this.tab_PFX);
			this.tabControl1.Location = new System.Drawing.Point(22, 38);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(751, 612);
			this.tabControl1.TabIndex = 16;
			// 
			// tab_Start
			// 
			this.tab_Start.Controls.Add(this.tb_NotSupported);
			this.tab_Start.Controls.Add(this.btn_StartNext);
			this.tab_Start.Controls.Add(this.tb_PrivateKeyPw);
			this.tab_Start.Controls.Add(this.lbl_PrivateKeyPw);
			this.tab_Start.Controls.Add(this.label9);
			this.tab_Start.Controls.Add(this.tb_CustomerName);
			this.tab_Start.Controls.Add(this.label8);
			this.tab_Start.Controls.Add(this.label7);
			this.tab_Start.Location = new System.Drawing.Point(4, 22);
			this.tab_Start.Name = "tab_Start";
			this.tab_Start.Size = new System.Drawing.Size(743, 586);
			this.tab_Start.TabIndex = 3;
			this.tab_Start.Text = "Start";
			this.tab_Start.UseVisualStyleBackColor = true;
			// 
			// tb_NotSupported
			// 
			this.tb_NotSupported.Enabled = false;
			this.tb_NotSupported.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tb_NotSupported.Location = new System.Drawing.Point(24, 367);
			this.tb_NotSupported.Name = "tb_NotSupported";
			this.tb_NotSupported.Size = new System.Drawing.Size(688, 23);
			this.tb_NotSupported.TabIndex = 7;
			this.tb_NotSupported.Visible = false;
			// 
			// btn_StartNext
			// 
			this.btn_StartNext.Location = new System.Drawing.Point(637, 462);
			this.btn_StartNext.Name = "btn_StartNext";
			this.btn_StartNext.Size = new System.Drawing.Size(75, 23);
			this.btn_StartNext.TabIndex = 6;
			this.btn_StartNext.Text = "Next";
			this.btn_StartNext.UseVisualStyleBackColor = true;
			this.btn_StartNext.Click += new System.EventHandler(this.btn_StartNext_Click);
			// 
			// tb_PrivateKeyPw
			// 
			this.tb_PrivateKeyPw.Location = new System.Drawing.Point(137, 414);
			this.tb_PrivateKeyPw.Name = "tb_PrivateKeyPw";
			this.tb_PrivateKeyPw.Size = new System.Drawing.Size(575, 20);
			this.tb_PrivateKeyPw.TabIndex = 5;
			this.tb_PrivateKeyPw.Visible = false;
			// 
			// lbl_PrivateKeyPw
			// 
			this.lbl_PrivateKeyPw.AutoSize = true;
			this.lbl_PrivateKeyPw.Location = new System.Drawing.Point(21, 417);
			this.lbl_PrivateKeyPw.Name = "lbl_PrivateKeyPw";
			this.lbl_PrivateKeyPw.Size = new System.Drawing.Size(113, 13);
			this.lbl_PrivateKeyPw.TabIndex = 4;
			this.lbl_PrivateKeyPw.Text = "Private Key Password:";
			this.lbl_PrivateKeyPw.Visible = false;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(19, 106);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(637, 130);
			this.label9.TabIndex = 3;
			this.label9.Text = resources.GetString("label9.Text");
			// 
			// tb_CustomerName
			// 
			this.tb_CustomerName.Location = new System.Drawing.Point(137, 280);
			this.tb_CustomerName.Name = "tb_CustomerName";
			this.tb_CustomerName.Size = new System.Drawing.Size(190, 20);
			this.tb_CustomerName.TabIndex = 2;
			this.tb_CustomerName.Leave += new System.EventHandler(this.tb_CustomerName_Leave);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(49, 283);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(85, 13);
			this.label8.TabIndex = 1;
			this.label8.Text = "Customer Name:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(13, 34);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(715, 34);
			this.label7.TabIndex = 0;
			this.label7.Text = "This application provides a mechanism for TorsaLor Deployment people to perform the required\r\nsteps to obtain a Certificate sutable for Web Portal.";
			// 
			// tab_Private
			// 
			this.tab_Private.Controls.Add(this.tb_RsaItems);
			this.tab_Private.Controls.Add(this.btn_RsaNext);
			this.tab_Private.Location = new System.Drawing.Point(4, 22);
			this.tab_Private.Name = "tab_Private";
			this.tab_Private.Padding = new System.Windows.Forms.Padding(3);
			this.tab_Private.Size = new System.Drawing.Size(743, 586);
			this.tab_Private.TabIndex = 0;
			this.tab_Private.Text = "Generate Private Key";
			this.tab_Private.UseVisualStyleBackColor = true;
			// 
			// tb_RsaItems
			// 
			this.tb_RsaItems.Enabled = false;
			this.tb_RsaItems.Location = new System.Drawing.Point(39, 32);
			this.tb_RsaItems.Multiline = true;
			this.tb_RsaItems.Name = "tb_RsaItems";
			this.tb_RsaItems.Size = new System.Drawing.Size(659, 83);
			this.tb_RsaItems.TabIndex = 1;
			// 
			// btn_RsaNext
			// 
			this.btn_RsaNext.Location = new System.Drawing.Point(542, 169);
			this.btn_RsaNext.Name = "btn_RsaNext";
			this.btn_RsaNext.Size = new System.Drawing.Size(75, 23);
			this.btn_RsaNext.TabIndex = 0;
			this.btn_RsaNext.Text = "Next";
			this.btn_RsaNext.UseVisualStyleBackColor = true;
			this.btn_RsaNext.Click += new System.EventHandler(this.btn_RsaNext_Click);
			// 
			// tab_CSR
			// 
			this.tab_CSR.Controls.Add(this.tb_CsrWhere);
			this.tab_CSR.Controls.Add(this.btn_GenerateCsr);
			this.tab_CSR.Controls.Add(this.rtb_CSR);
			this.tab_CSR.Controls.Add(this.tb_City);
			this.tab_CSR.Controls.Add(this.label1);
			this.tab_CSR.Controls.Add(this.tb_Country);
			this.tab_CSR.Controls.Add(this.label2);
			this.tab_CSR.Controls.Add(this.tb_State);
			this.tab_CSR.Controls.Add(this.label3);
			this.tab_CSR.Controls.Add(this.tb_DomainName);
			this.tab_CSR.Controls.Add(this.label4);
			this.tab_CSR.Location = new System.Drawing.Point(4, 22);
			this.tab_CSR.Name = "tab_CSR";
			this.tab_CSR.Padding = new System.Windows.Forms.Padding(3);
			this.tab_CSR.Size = new System.Drawing.Size(743, 586);
			this.tab_CSR.TabIndex = 1;
			this.tab_CSR.Text = "Generate CSR";
			this.tab_CSR.UseVisualStyleBackColor = true;
			// 
			// tb_CsrWhere
			// 
			this.tb_CsrWhere.Enabled = false;
			this.tb_CsrWhere.Location = new System.Drawing.Point(28, 150);
			this.tb_CsrWhere.Multiline = true;
			this.tb_CsrWhere.Name = "tb_CsrWhere";
			this.tb_CsrWhere.Size = new System.Drawing.Size(689, 58);
			this.tb_CsrWhere.TabIndex = 10;
			// 
			// tab_PFX
			// 
			this.tab_PFX.Controls.Add(this.btn_Done);
			this.tab_PFX.Controls.Add(this.rtb_Pfx);
			this.tab_PFX.Controls.Add(this.tb_CrtItems);
			this.tab_PFX.Controls.Add(this.btn_Browse);
			this.tab_PFX.Controls.Add(this.tb_CrtFile);
			this.tab_PFX.Controls.Add(this.label5);
			this.tab_PFX.Controls.Add(this.btn_CreatePfx);
			this.tab_PFX.Location = new System.Drawing.Point(4, 22);
			this.tab_PFX.Name = "tab_PFX";
			this.tab_PFX.Size = new System.Drawing.Size(743, 586);
			this.tab_PFX.TabIndex = 2;
			this.tab_PFX.Text = "Create PFX";
			this.tab_PFX.UseVisualStyleBackColor = true;
			// 
			// btn_Done
			// 
			this.btn_Done.Location = new System.Drawing.Point(652, 531);
			this.btn_Done.Name = "btn_Done";
			this.btn_Done.Size = new System.Drawing.Size(75, 23);
			this.btn_Done.TabIndex = 6;
			this.btn_Done.Text = "Done";
			this.btn_Done.UseVisualStyleBackColor = true;
			this.btn_Done.Visible = false;
			this.btn_Done.Click += new System.EventHandler(this.btn_Done_Click);
			// 
			// rtb_Pfx
			// 
			this.rtb_Pfx.Location = new System.Drawing.Point(32, 190);
			this.rtb_Pfx.Name = "rtb_Pfx";
			this.rtb_Pfx.Size = new System.Drawing.Size(595, 269);
			this.rtb_Pfx.TabIndex = 5;
			this.rtb_Pfx.Text = "";
			// 
			// tb_CrtItems
			// 
			this.tb_CrtItems.Enabled = false;
            this.tb_CrtItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tb_CrtItems.Location = new System.Drawing.Point(104, 121);
			this.tb_CrtItems.Multiline = true;
			this.tb_CrtItems.Name = "tb_CrtItems";
			this.tb_CrtItems.Size = new System.Drawing.Size(539, 20);
			this.tb_CrtItems.TabIndex = 4;
			// 
			// btn_Browse
			// 
			this.btn_Browse.Location = new System.Drawing.Point(652, 76);
			this.btn_Browse.Name = "btn_Browse";
			this.btn_Browse.Size = new System.Drawing.Size(75, 23);
			this.btn_Browse.TabIndex = 3;
			this.btn_Browse.Text = "Browse";
			this.btn_Browse.UseVisualStyleBackColor = true;
			this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
			// 
			// tb_CrtFile
			// 
			this.tb_CrtFile.Location = new System.Drawing.Point(104, 78);
			this.tb_CrtFile.Name = "tb_CrtFile";
			this.tb_CrtFile.Size = new System.Drawing.Size(542, 20);
			this.tb_CrtFile.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(22, 81);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Certificate File:";
			// 
			// btn_CreatePfx
			// 
			this.btn_CreatePfx.Location = new System.Drawing.Point(652, 181);
			this.btn_CreatePfx.Name = "btn_CreatePfx";
			this.btn_CreatePfx.Size = new System.Drawing.Size(75, 23);
			this.btn_CreatePfx.TabIndex = 0;
			this.btn_CreatePfx.Text = "Create PFX";
			this.btn_CreatePfx.UseVisualStyleBackColor = true;
			this.btn_CreatePfx.Click += new System.EventHandler(this.btn_CreatePfx_Click);
			// 
			// CreateCSR
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 680);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "CreateCSR";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Generate CSR";
			((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tab_Start.ResumeLayout(false);
			this.tab_Start.PerformLayout();
			this.tab_Private.ResumeLayout(false);
			this.tab_Private.PerformLayout();
			this.tab_CSR.ResumeLayout(false);
			this.tab_CSR.PerformLayout();
			this.tab_PFX.ResumeLayout(false);
			this.tab_PFX.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
