using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CreateCSR.Tests
{
	// Drives the real form as a user would: fills its boxes and calls its buttons' Click handlers.
	public class CreateCSRTests : IDisposable
	{
		private readonly string m_Root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "CreateCSR.Tests." + Guid.NewGuid().ToString("N"));
		private readonly CreateCSR m_Form = new CreateCSR();

		public CreateCSRTests()
		{
			typeof(CreateCSR).GetField("m_CertificatesPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_Form, CertificatesPath);
			m_Form.Show();
		}

		public void Dispose()
		{
			m_Form.Dispose();
			if (System.IO.Directory.Exists(m_Root))
				System.IO.Directory.Delete(m_Root, true);
		}

		#region Helpers
		private string CertificatesPath { get { return System.IO.Path.Combine(m_Root, "_CertificatesCustomer"); } }
		private string CustomerFile(string name) { return System.IO.Path.Combine(CertificatesPath, "Acme", name); }
		private string SelectedTab { get { return Get<TabControl>("tabControl1").SelectedTab.Text; } }
		private string Error(string box) { return Get<ErrorProvider>("err").GetError(Get<Control>(box)); }

		private T Get<T>(string field)
		{
			return (T)typeof(CreateCSR).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_Form);
		}

		private void Click(string handler)
		{
			typeof(CreateCSR).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_Form, new object[] { m_Form, EventArgs.Empty });
		}

		private void Start(string password)
		{
			Get<TextBox>("tb_CustomerName").Text = "Acme";
			Click("tb_CustomerName_Leave");
			Get<TextBox>("tb_PrivateKeyPw").Text = password;
			Click("btn_StartNext_Click");
		}

		// A customer folder as an earlier run left it; each file holds "x".
		private void Begun(params string[] files)
		{
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(CertificatesPath, "Acme"));
			foreach (var file in files)
				System.IO.File.WriteAllText(CustomerFile(file), "x");
		}

		private void GenerateCsr(string city, string domainName)
		{
			Get<TextBox>("tb_Country").Text = "US";
			Get<TextBox>("tb_State").Text = "NY";
			Get<TextBox>("tb_City").Text = city;
			Get<TextBox>("tb_DomainName").Text = domainName;
			Click("btn_GenerateCsr_Click");
		}

		// Runs the openssl that the program runs; returns its standard output, or null when it fails.
		private string OpenSsl(string arguments)
		{
			using (var process = Process.Start(new ProcessStartInfo(Get<string>("m_OpenSSlPath"), arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
			{
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return process.ExitCode == 0 ? output : null;
			}
		}
		#endregion

		#region Start
		[Fact]
		public void OpensOnStartWithTheStepsFromTheResource()
		{
			Assert.True(m_Form.Visible);
			Assert.Equal("Start", SelectedTab);
			string steps = new ComponentResourceManager(typeof(CreateCSR)).GetString("label9.Text");
			Assert.Contains("WebPortal_SHA1.pfx", steps);
			Assert.Equal(steps, Get<Label>("label9").Text);
		}

		[Fact]
		public void NewCustomerWritesPasswordFileAndMovesToPrivateKey()
		{
			System.IO.Directory.CreateDirectory(CertificatesPath);
			Start("Secret123");

			Assert.Equal("Generate Private Key", SelectedTab);
			Assert.Equal("Secret123" + Environment.NewLine + "Secret123", System.IO.File.ReadAllText(CustomerFile("KeyPw.kpw")));
		}

		[Theory]
		[InlineData("", "You must enter a Private Key Password")]
		[InlineData("Se$ret", "Your password contains one or more invalid characters")]
		[InlineData("Sec ret", "Your password cannot contain spaces")]
		public void BadPasswordStaysOnStartWithItsMessage(string password, string message)
		{
			Start(password);

			Assert.Equal("Start", SelectedTab);
			Assert.Equal(message, Error("tb_PrivateKeyPw"));
			Assert.False(System.IO.Directory.Exists(CertificatesPath));
		}

		[Theory]
		[InlineData(new[] { "KeyPw.kpw" }, "Generate Private Key")]
		[InlineData(new[] { "KeyPw.kpw", "private.key" }, "Generate CSR")]
		[InlineData(new[] { "KeyPw.kpw", "private.key", "customer.csr" }, "Create PFX")]
		public void CustomerAlreadyBegunResumesAtItsStep(string[] files, string tab)
		{
			Begun(files);
			Start("");

			Assert.Equal(tab, SelectedTab);
		}
		#endregion

		#region Generate Private Key
		[Fact]
		public void NextWritesEncryptedPrivateKeyAndMovesToCsr()
		{
			Start("Secret123");
			Click("btn_RsaNext_Click");

			Assert.StartsWith("-----BEGIN ENCRYPTED PRIVATE KEY-----", System.IO.File.ReadAllText(CustomerFile("private.key")));
			Assert.Equal("Generate CSR", SelectedTab);
		}

		[Fact]
		public void FailedGenrsaStaysOnPrivateKey()
		{
			Get<TabControl>("tabControl1").SelectTab("tab_Private");
			Click("btn_RsaNext_Click");

			Assert.Equal("Generate Private Key", SelectedTab);
		}
		#endregion

		#region Generate CSR
		[Fact]
		public void GenerateCsrWritesRequestForTheDomainAndShowsIt()
		{
			Start("Secret123");
			Click("btn_RsaNext_Click");
			GenerateCsr("Albany", "www.example.com");

			string subject = OpenSsl("req -in \"" + CustomerFile("customer.csr") + "\" -noout -subject");
			Assert.Contains("C = US, ST = NY, L = Albany, O = NA, CN = www.example.com", subject);
			Assert.StartsWith("-----BEGIN CERTIFICATE REQUEST-----", Get<RichTextBox>("rtb_CSR").Text);
		}

		[Theory]
		[InlineData("Albany", "", "tb_DomainName", "Value must be specified")]
		[InlineData("New York", "www.example.com", "tb_City", "Embeded spaces are not allowed")]
		public void BadFieldKeepsItsMessageAndWritesNoCsr(string city, string domainName, string box, string message)
		{
			Start("Secret123");
			GenerateCsr(city, domainName);

			Assert.Equal(message, Error(box));
			Assert.False(System.IO.File.Exists(CustomerFile("customer.csr")));
		}

		[Fact]
		public void UnreadablePrivateKeyWritesNoCsr()
		{
			Begun("KeyPw.kpw", "private.key");
			Start("");
			GenerateCsr("Albany", "www.example.com");

			Assert.False(System.IO.File.Exists(CustomerFile("customer.csr")));
			Assert.Equal("", Get<RichTextBox>("rtb_CSR").Text);
		}
		#endregion

		#region Create PFX
		[Fact]
		public void FirstCustomerGetsPfxOpenedWithItsPassword()
		{
			Start("Secret123");
			Click("btn_RsaNext_Click");
			GenerateCsr("Albany", "www.example.com");
			string crtFile = CustomerFile("certificate.crt");
			Assert.NotNull(OpenSsl("x509 -req -days 1 -in \"" + CustomerFile("customer.csr") + "\" -signkey \"" + CustomerFile("private.key") +
				"\" -passin \"file:" + CustomerFile("KeyPw.kpw") + "\" -out \"" + crtFile + "\""));

			Get<TabControl>("tabControl1").SelectTab("tab_PFX");
			typeof(CreateCSR).GetField("m_CrtFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_Form, crtFile);
			Click("btn_CreatePfx_Click");

			string pfxFile = CustomerFile("WebPortal_SHA1.pfx");
			Assert.NotNull(OpenSsl("pkcs12 -in \"" + pfxFile + "\" -passin pass:Secret123 -noout"));
			Assert.Contains("WebPortal_SHA1.pfx was written to " + pfxFile, Get<RichTextBox>("rtb_Pfx").Text);
			Assert.True(Get<Button>("btn_Done").Visible);
		}

		[Fact]
		public void NoCertificateChosenWritesNoPfx()
		{
			Start("Secret123");
			Click("btn_CreatePfx_Click");

			Assert.Equal("You must specify the location of the Certificate File", Error("tb_CrtFile"));
			Assert.False(System.IO.File.Exists(CustomerFile("WebPortal_SHA1.pfx")));
		}

		[Fact]
		public void WrongCertificateLetsAnotherBeChosen()
		{
			Begun("KeyPw.kpw", "private.key", "customer.csr", "wrong.crt");
			Start("");
			typeof(CreateCSR).GetField("m_CrtFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_Form, CustomerFile("wrong.crt"));
			Click("btn_CreatePfx_Click");

			Assert.Contains("There was an error creating the PFX file", Get<RichTextBox>("rtb_Pfx").Text);
			Assert.True(Get<Button>("btn_Browse").Enabled);
		}
		#endregion
	}
}
