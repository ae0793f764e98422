/*
 * Runs license activation. Main finds the shared data folder, GetCodes loads or creates a
 * 16-hex-digit request code, and Control builds a serial from the system drive's volume serial and
 * compares the activation code with a shortened SHA-256 of a fixed key, the serial and the
 * request. If that check fails, Main shows the Activation dialog, checks the entered code again,
 * writes it with the request into License.xml and deletes the pending request from the registry.
 * These steps share state through static fields, so GetCodes must run before Control, and Control
 * before the dialog reads Request and Serial.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;

namespace EleActivation
{
    internal static class Program
    {
        /// <summary>
        /// Activation code under test: GetCodes loads it from License.xml, the dialog sets it
        /// through Active, and Control compares it.
        /// </summary>
        private static string activCode = null;
        private static string dirname = null;
        private static RegistryKey rkcu = Registry.CurrentUser;

        /// <summary>
        /// Request is set by GetCodes and Serial by Control; Activation's constructor reads both,
        /// so both must hold 16 characters before the dialog is created.
        /// </summary>
        internal static string Request { get; private set; } = null;
        internal static string Serial { get; private set; } = null;
        /// <summary>
        /// Write-only; the dialog's Valider click handler sets it before ShowDialog returns OK.
        /// </summary>
        internal static string Active { set => activCode = value; }

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            RegistryKey rkShellFolders = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
            // License.xml sits in a subfolder of the machine-wide application data folder, read
            // from the Shell Folders key.
            dirname = $@"{rkShellFolders.GetValue("Common AppData")}\CADnorm";
            
            // Order matters: Control checks the Request that GetCodes just set and fills Serial
            // for the dialog.
            bool code = GetCodes();
            bool validLicence = Control();

            RegistryKey rkEle = null;

            if (code && validLicence)
            {
                // With "Ele" as first argument, the second argument is stored as the integer
                // EleCode under the current user; failed or cancelled activations store -1
                // instead.
                if (args.Length > 0 && args[0] == @"Ele")
                {
                    rkEle = rkcu.CreateSubKey(@"Software\FenraVan\CADnorm");
                    rkEle.SetValue(@"EleCode", Convert.ToInt32(args[1]));
                }
                else
                {
                    MessageBox.Show(@"Licence déjà activée", @"CADnorm ELE");
                }
            }
            // sinon, we need to ask the user to fill out the activation form
            else
            {
                // The key is opened for writing before the dialog, so a lack of rights is reported
                // before the user types anything.
                try
                {
                    rkEle = rkcu.CreateSubKey(@"Software\FenraVan\CADnorm");
                }
                catch
                {
                    MessageBox.Show(@"Vous devez être connecté en mode administrateur
                        pour pouvoir activer le produit", @"CADnorm ELE");
                    return;
                }

                Activation activation = new Activation();
                DialogResult result = activation.ShowDialog();

                if (result == DialogResult.Cancel && args.Length > 0 && args[0] == @"Ele")
                {
                    rkEle.SetValue(@"EleCode", -1);
                }

                if (result == DialogResult.OK)
                {
                    // Runs again with activCode now holding the entered text, and computes Serial
                    // again.
                    if (Control())
                    {
                        try
                        {
                            string licenseFile = $@"{dirname}\License.xml";

                            // An existing file keeps its other elements; only the Ele element is
                            // replaced, so repeated activations leave a single one.
                            if (File.Exists(licenseFile))
                            {
                                XElement xEle = XElement.Load(licenseFile);
                                if (xEle.Element(@"Ele") != null)
                                {
                                    xEle.Element(@"Ele").Remove();
                                }

                                xEle.Add(
                                    new XElement(@"Ele",
                                        new XElement(@"Codes",
                                            new XAttribute(@"Activation", activCode),
                                            new XAttribute(@"Request", Request))));

                                xEle.Save(licenseFile);
                            }
                            else
                            {
                                if (!Directory.Exists(dirname))
                                {
                                    Directory.CreateDirectory(dirname);
                                }

                                XDocument document = new XDocument(
                                    new XDeclaration(@"1.0", @"utf-8", @"yes"),
                                    new XElement(@"CADnorm",
                                        new XElement(@"Ele",
                                            new XElement(@"Codes",
                                                new XAttribute(@"Activation", activCode),
                                                new XAttribute(@"Request", Request)))));

                                document.Save(licenseFile);
                            }

                            if (args.Length > 0 && args[0] == @"Ele")
                            {
                                rkEle.SetValue(@"EleCode", Convert.ToInt32(args[1]));
                            }

                            // License.xml now holds the request, so the pending registry copy is
                            // deleted; passing false ignores a missing value.
                            rkEle = rkcu.OpenSubKey(@"Software\FenraVan\CADnorm\Ele", true);
                            if (rkEle != null)
                            {
                                rkEle.DeleteValue(@"Request", false);
                            }

                            MessageBox.Show(@"Licence activée avec succès", @"CADnorm ELE");
                        }
                        catch
                        {
                            MessageBox.Show(@"Vous devez être connecté en mode administrateur
                        pour pouvoir activer le produit", @"CADnorm ELE");
                            return;
                        }
                    }
                    else
                    {
                        if (args.Length > 0 && args[0] == @"Ele")
                        {
                            rkEle.SetValue(@"EleCode", -1);
                        }

                        MessageBox.Show(@"Code d'activation non valide", @"CADnorm ELE");
                    }
                }
            }

            if (rkEle != null)
            {
                rkEle.Close();
            }
        }

        /// <summary>
        /// Returns true only when License.xml has a non-empty Activation attribute and a valid
        /// Request attribute. Otherwise it falls back to the registry's pending request and creates
        /// and stores a new one when that is missing or invalid.
        /// </summary>
        private static bool GetCodes()
        {
            string licenseFile = $@"{dirname}\License.xml";

            if (File.Exists(licenseFile))
            {
                XElement xEle = XElement.Load(licenseFile);

                XElement xCodes = xEle?.Element(@"Ele")?.Element(@"Codes");

                string activ = xCodes?.Attribute(@"Activation")?.Value;

                if (!string.IsNullOrEmpty(activ))
                {
                    // Kept even if the Request check below fails, so Control can still test it
                    // against the registry request.
                    activCode = activ;

                    string request = xCodes.Attribute(@"Request")?.Value;

                    if (IsValidCode(request))
                    {
                        Request = request;
                        return true;
                    }
                }
            }

            // The stored value keeps the same request across runs until activation succeeds, so a
            // code issued for it still matches.
            RegistryKey rkEle = rkcu.CreateSubKey(@"Software\FenraVan\CADnorm\Ele");
            Request = (string)rkEle.GetValue(@"Request");

            if (!IsValidCode(Request))
            {
                Random rand = new Random();
                // Each Next(4096, 65535) gives 0x1000 to 0xFFFE, always four hex digits, so the
                // four together make exactly 16.
                Request = $@"{rand.Next(4096,65535):X}{rand.Next(4096, 65535):X}{rand.Next(4096, 65535):X}{rand.Next(4096, 65535):X}";
                rkEle.SetValue(@"Request", Request);
            }

            return false;
        }

        /// <summary>
        /// Finds the drive holding the system directory by walking WMI disks, partitions and
        /// logical disks. If no volume matches, the fixed string at the end is returned.
        /// </summary>
        private static string GetSerial()
        {
            string txt = string.Empty;
            string sPath = Environment.SystemDirectory.Substring(0, 1);

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_DiskDrive");

            foreach (ManagementObject disk in searcher.Get())
            {
                foreach (ManagementObject partition in disk.GetRelated(@"Win32_DiskPartition"))
                {
                    foreach (ManagementObject volume in partition.GetRelated(@"Win32_LogicalDisk"))
                    {
                        if((string)volume["Name"] == $@"{sPath}:")
                        {
                            foreach (char ch in volume["VolumeSerialNumber"].ToString().ToCharArray())
                            {
                                // Character code times 12 in hex: '0' (48) gives 0x240 and 'A'
                                // (65) gives 0x30C, so each hex digit adds three.
                                txt += string.Format("{0:X}", (ch * 12));
                            }

                            // Pads on the right with '0' or cuts to 16 characters, so IsValidCode
                            // accepts the result.
                            int nb = txt.Length;

                            if (nb < 16)
                            {
                                for (int i = 0; i < 16 - nb; i++)
                                {
                                    txt += @"0";
                                }
                            }
                            else
                            {
                                txt = txt.Substring(0, 16);
                            }

                            Debug.WriteLine(txt);

                            return txt;
                        }
                    }
                }
            }

            return @"84D197B9469B91AA";
        }

        /// <summary>
        /// Shows a message and returns false when Request or the new Serial fails IsValidCode;
        /// otherwise it returns whether activCode equals GetHash of key, Serial and Request joined.
        /// </summary>
        private static bool Control()
        {
            if (!IsValidCode(Request))
            {
                MessageBox.Show(@"Code de requête non valide");
                return false;
            }

            Serial = GetSerial();

            if (!IsValidCode(Serial))
            {
                MessageBox.Show(@"Numéro de série non valide");
                return false;
            }

            string key = @"ACTIVATION_KEY_PLACEHOLDER";

            return activCode == GetHash(key + Serial + Request);
        }

        private static bool IsValidCode(string s)
        {
            // Exactly 16 characters that parse as a hexadecimal long; null or any other length
            // fails before parsing.
            return s != null && (s.Length == 16) && long.TryParse(s, NumberStyles.HexNumber, null, out _);
        }

        private static string GetHash(string input)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] a = sha256.ComputeHash(Encoding.UTF8.GetBytes(input));

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < a.Length; i++)
                {
                    sb.Append(a[i].ToString(@"X2"));
                }

                // Keeps the first 16 uppercase hex characters, i.e. the first 8 bytes of the
                // digest.
                return sb.ToString().Substring(0,16);
            }
        }
    }
}
