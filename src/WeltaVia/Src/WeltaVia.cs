/*
 * Starts either a Windows Forms window or, with three arguments whose third parses as false, a
 * console run that loads the FIBEX file from the first argument and writes its FlexRay network
 * object as JSON to the second. Console failures print the message and set exit code 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolvaNix;

namespace ExplorerApp
{
    static class ProgramEntry
    {
        [STAThread]
        static void Main(string[] args)
        {
            bool showGui = true;
            string jsonFile = "";
            // With fewer than three arguments, showGui stays true and the startup path is left
            // unchanged.
            if (args.Count() >= 3)
            {
                utilGlobal.StartupFibexFilePath = args[0];
                jsonFile = args[1];
                // Convert.ToBoolean accepts only "true" or "false" in any case and throws
                // FormatException otherwise, outside the try block.
                showGui = Convert.ToBoolean(args[2]);
            }

            if (showGui)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmWeltaVia());
            }
            else
            {
                try
                {
                    FibexSchema.FIBEX myFX = null;
                    uFibex myFibex = fibexFactory.LoadFibexFile(utilGlobal.StartupFibexFilePath, ref myFX);

                    myFibex.LoadFibexSourceData();

                    string jstring = myFibex.FFlexrayNetObject.ToJson(false);

                    // Either branch leaves the file holding exactly jstring, since WriteAllText
                    // overwrites existing content.
                    if (File.Exists(jsonFile))
                    {
                        File.WriteAllText(jsonFile, jstring);
                    }
                    else
                    {
                        FileStream f = new FileStream(jsonFile, FileMode.Create, FileAccess.ReadWrite);
                        f.Close();
                        File.WriteAllText(jsonFile, jstring);
                    }

                    Console.WriteLine("Fibex File Process has completed successfully.");
                }
                catch (Exception e)
                {
                    Console.WriteLine("Fibex File Process has completed with Error: " + e.Message.ToString());
                    Environment.ExitCode = 1;
                }    
            }
        }
    }
}
