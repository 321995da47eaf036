/*
 * Reports whether Crystal Reports viewer major version 13 is present by constructing a
 * CrystalReportViewer and reading its ProductVersion, exiting with code 0 on a match and 1 on a
 * mismatch or on any exception.
 */
using System;
using CrystalDecisions.Windows.Forms;

namespace CRInstallationChecker
{
    class CRInstallationChecker
    {
        private const int Major = 13;
        static void Main(string[] args)
        {
            try
            {
                TryCreatingCRObject();
            }
            catch
            {
                Console.WriteLine("Crystal Reports 2011 are not installed.");

                Environment.Exit(1); 
            }
        }

        private static void TryCreatingCRObject()
        { 
     
            var o = new CrystalReportViewer();

            if (o != null)
            { 
                string v = o.ProductVersion; 
                // The major number is the text before the first dot, so "13.0.2000.0" gives 13;
                // non-numeric text makes int.Parse throw, which Main turns into exit code 1.
                if (int.Parse(v.Split('.')[0]) == Major)
                {
                    Console.WriteLine("Crystal Reports 2011 are installed");
                    Environment.Exit(0);

                }
            }

            Console.WriteLine("Crystal Reports 2011 are not installed");
            Environment.Exit(1); 
        }
    }
}
