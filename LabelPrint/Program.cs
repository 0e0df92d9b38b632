/*
 * Starts the label printing application by applying a culture stored in the registry and reading
 * command-line switches, then either opening only the printer setup form or checking the
 * configuration before licensing and the main form. The configuration loop tests that the saved
 * default printer is still installed and that the save folder accepts a new file. If either check
 * fails, the printer setup dialog opens and the checks run again until both pass or the user
 * cancels. A licence expiry is then read, and its date is kept in a static field that ExpiryDate
 * exposes. Any exception escaping these steps is logged and reported in a message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.IO;
using Aldevia.LabelPrint.Library;
using System.Drawing.Printing;
using Aldevia.LabelPrint.Library.Licensing;
using System.Globalization;

namespace Aldevia.LabelPrint
{
    static class Program
    {
        /// <summary>
        /// Holds DateTime's default value until Main reads a licence expiry.
        /// </summary>
        static private DateTime _expiryDate = new DateTime();

        static public DateTime ExpiryDate
        {
            get
            {
                return (_expiryDate);
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {

                string l_region = Library.Registry.GetStringValue("Aldevia", "Region");
                if (!string.IsNullOrWhiteSpace(l_region))
                {
                    Application.CurrentCulture = new CultureInfo(l_region);
                }

                if (args.Length > 0)
                {
                    // Switches match in any letter case, with or without a leading slash, for
                    // example "/NoPrinter" or "ADMIN". Both flags stay false when no arguments are
                    // given.
                    NoPrinter = args.Where(x => x.ToLower() == "noprinter" || x.ToLower() == "/noprinter").Count() > 0;


                    //Allow us to go straight to the printer admin
                    adminOnly = args.Where(x => x.ToLower() == "admin" || x.ToLower() == "/admin").Count() > 0;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);


                if (adminOnly)
                {
                    Application.Run(new Forms.Printers(null));
                    return;
                }

                bool l_reconfigure = false;

                do
                {
                    // Reset on each pass so that a dialog accepted in the previous pass triggers a
                    // fresh check rather than an endless loop.
                    l_reconfigure = false;
                    string l_defaultPrinter = Configuration.DefaultPrinter;
                    string l_folder = Configuration.SaveLocation;

                    //See if the printer is no longer installed
                    if (string.IsNullOrWhiteSpace(l_defaultPrinter)) l_reconfigure = true;
                    else
                    {
                        bool l_present = false;
                        foreach (string l_printer in PrinterSettings.InstalledPrinters)
                        {
                            // Names are compared ignoring case, so a saved "Label1" matches an
                            // installed "LABEL1".
                            if (l_printer.ToUpper() == l_defaultPrinter.ToUpper())
                            {
                                l_present = true;
                                break;
                            }

                        }
                        if (!l_present) l_reconfigure = true;

                    }

                    //Check that the save location is OK

                    try
                    {
                        // Writing and deleting a uniquely named probe file proves the folder is
                        // writable. A null or unwritable folder throws, and the catch below treats
                        // that as needing reconfiguration.
                        string l_fileName = Path.Combine(l_folder, Guid.NewGuid().ToString());

                        using (TextWriter l_writer = File.CreateText(l_fileName))
                        {
                            l_writer.WriteLine("Test");
                            l_writer.Close();
                        }
                        File.Delete(l_fileName);
                    }
                    catch
                    {
                        l_reconfigure = true;
                    }



                    if (l_reconfigure)
                    {
                        Forms.Printers l_form = new Forms.Printers(null);
                        // Cancelling setup shows a warning and ends the program instead of
                        // looping.
                        if (l_form.ShowDialog() != DialogResult.OK)
                        {
                            KryptonMessageBox.Show(Resources.stringCompleteConfiguration,
                                Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                    }

                } while (l_reconfigure);


                ExpiryInformation l_expiry = LicenseForm.GetExpiry();
                // A null result ends the program without opening the main form.
                if (l_expiry == null)  return;
                _expiryDate = l_expiry.ExpiryDate;
                
                Application.Run(new frmMain());
            }
            catch (Exception ex)
            {

                Library.Log.RecordToLog("Main", "Internal Error", ex);
                KryptonMessageBox.Show(Resources.stringApplicationError, Resources.stringApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }
        }

        static public bool NoPrinter = false;
        static public bool adminOnly = false;
    }
}
