/*
 * Opens the notes extension stored at a given file path as a standalone REX window. The steps run
 * as a chain: load the extension, build a standalone context, load the engine, then create and
 * show. Each step runs only if the previous one returned true. A false result at any step ends
 * silently without a message. An exception at any step is shown to the user as its message text.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class ExternalNotes
    {
        public static void DisplayNotes(string FullPath)
        {
            try
            {
                REXApplicationInstance rextest = new REXApplicationInstance();
                if (rextest.LoadExtension(FullPath, "REX.DM2008Notes.Application") == true)
                {
                    REXContext context = new REXContext();
                    // Standalone mode is set on the context before the engine is loaded, so the
                    // engine starts in that mode.
                    context.Control.Mode = REXMode.REX_MODE_STANDALONE;
                    REXEnvironment environment = new REXEnvironment("2012");
                    //Load the engine
                    if (environment.LoadEngine(ref context) == true)
                    {
                        // Create receives the same context the engine filled in, so it must come
                        // after LoadEngine succeeds.
                        if (rextest.Extension.Create(ref context))
                        {
                            rextest.Extension.Show();
                        }
                    }
                }                
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return;
            }
        }
    }
}
