using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

namespace EleActivation.Tests
{
    /// <summary>
    /// Starts the program as a user does, through its entry point, on a machine that each test sets
    /// up itself: the Shell Folders key points Common AppData at a folder of the test's own, and
    /// HKCU\Software\FenraVan starts empty. No valid activation code is computed here.
    /// </summary>
    public class ProgramTests
    {
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "EleActivation.Tests");
        private static readonly string CommonAppData = Path.Combine(Root, "CommonAppData");

        public ProgramTests()
        {
            // Mono keeps the machine's keys under MONO_REGISTRY_PATH: here the test's own folder.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders")
                .SetValue("Common AppData", CommonAppData);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\FenraVan", false);
            if (Directory.Exists(CommonAppData))
            {
                Directory.Delete(CommonAppData, true);
            }
        }

        [Fact]
        public void WithoutLicenceTheDialogShowsSerialAndRequestAndAnnulerReportsCancelToTheCaller()
        {
            Start(Cancel);
            Assert.Null(ProgramKey().GetValue("EleCode"));

            Run run = Start(Cancel, "Ele", "7");
            Assert.All(run.SerialGroups.Concat(run.RequestGroups), group => Assert.Matches("^[0-9A-F]{4}$", group));
            Assert.Equal(-1, ProgramKey().GetValue("EleCode"));
            Assert.Empty(run.Messages);
        }

        [Fact]
        public void RequestIsKeptUnderEleAndReusedWhileValid()
        {
            Run first = Start(Cancel);
            Assert.Equal(first.Request, ProgramKey().OpenSubKey("Ele").GetValue("Request"));
            Assert.Equal(first.Request, Start(Cancel).Request);

            ProgramKey().CreateSubKey("Ele").SetValue("Request", "0123456789ABCDEG");
            Run replaced = Start(Cancel);
            Assert.Matches("^[0-9A-F]{16}$", replaced.Request);
            Assert.Equal(replaced.Request, ProgramKey().OpenSubKey("Ele").GetValue("Request"));
        }

        [Fact]
        public void CopyButtonsCopySerialAndRequestAndPasteFillsTheActivationCode()
        {
            string serialCopied = null, requestCopied = null, pasted = null;
            Run run = Start(form =>
            {
                Click(form, "cmdSerial");
                serialCopied = Clipboard.GetText();
                Click(form, "cmdReq");
                requestCopied = Clipboard.GetText();
                Clipboard.SetText("code collé");
                Click(form, "cmdDef");
                pasted = form.Controls.Find("txtDef1", true)[0].Text;
                Cancel(form);
            });

            Assert.Equal(16, serialCopied.Length);
            Assert.Equal(run.Serial, serialCopied);
            Assert.Equal(run.Request, requestCopied);
            Assert.Equal("code collé", pasted);
        }

        [Fact]
        public void WrongActivationCodeIsRefusedAndReportedToTheCaller()
        {
            Run run = Start(form =>
            {
                form.Controls.Find("txtDef1", true)[0].Text = "0000000000000000";
                Click(form, "cmdValid");
            }, "Ele", "7");

            Assert.Equal(new[] { "Code d'activation non valide" }, run.Messages);
            Assert.Equal(-1, ProgramKey().GetValue("EleCode"));
            Assert.False(File.Exists(LicenseFile()));
        }

        [Fact]
        public void StoredLicenceThatDoesNotMatchOpensTheDialogWithItsValidRequest()
        {
            // A first start sets the program's folder; License.xml is then laid in it.
            Start(Cancel);
            WriteLicence("0000000000000000", "0123456789ABCDEF");
            Run run = Start(Cancel);
            Assert.Equal("0123456789ABCDEF", run.Request);
            Assert.Empty(run.Messages);

            WriteLicence("0000000000000000", "0123");
            Assert.Equal(ProgramKey().OpenSubKey("Ele").GetValue("Request"), Start(Cancel).Request);
        }

        private sealed class Run
        {
            public string[] SerialGroups;
            public string[] RequestGroups;
            public readonly List<string> Messages = new List<string>();

            public string Serial => string.Concat(SerialGroups);
            public string Request => string.Concat(RequestGroups);
        }

        private static void Cancel(Form form)
        {
            Click(form, "cmdCancel");
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        /// <summary>
        /// Runs the program's entry point with args. Once the activation dialog shows, reads the
        /// serial number and request code that it shows, then does act on it; every other form is a
        /// message box, whose text is kept before it is closed.
        /// </summary>
        private static Run Start(Action<Form> act, params string[] args)
        {
            Run run = new Run();
            EventHandler idle = (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (!(form is Activation))
                    {
                        // Mono's message box keeps its text in the field msgbox_text.
                        run.Messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string);
                        form.Close();
                    }
                    else if (run.SerialGroups == null)
                    {
                        run.SerialGroups = Enumerable.Range(1, 4).Select(i => form.Controls.Find($"txtSerial{i}", true)[0].Text).ToArray();
                        run.RequestGroups = Enumerable.Range(1, 4).Select(i => form.Controls.Find($"txtReq{i}", true)[0].Text).ToArray();
                        act(form);
                    }
                }
            };

            Application.Idle += idle;
            try
            {
                typeof(Activation).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Application.Idle -= idle;
            }

            Assert.NotNull(run.SerialGroups);
            return run;
        }

        /// <summary>The program's key: the one subkey that it makes under HKCU\Software\FenraVan.</summary>
        private static RegistryKey ProgramKey()
        {
            RegistryKey maker = Registry.CurrentUser.OpenSubKey(@"Software\FenraVan", true);
            return maker.OpenSubKey(maker.GetSubKeyNames().Single(), true);
        }

        /// <summary>The program's folder under Common AppData, as its last start set it.</summary>
        private static string Dirname()
        {
            return (string)typeof(Activation).Assembly.GetType("EleActivation.Program")
                .GetField("dirname", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        private static string LicenseFile()
        {
            return $@"{Dirname()}\License.xml";
        }

        private static void WriteLicence(string activation, string request)
        {
            Directory.CreateDirectory(Dirname());
            new XElement("Licence", new XElement("Ele", new XElement("Codes",
                new XAttribute("Activation", activation), new XAttribute("Request", request)))).Save(LicenseFile());
        }
    }
}
