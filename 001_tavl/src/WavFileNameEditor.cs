/*
 * Custom file-name editor for property grids whose Open dialog shows only files matching the
 * WavFileFilter resource and starts in the user's Music folder.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using tavl.Properties;

namespace tavl
{
    public class WavFileNameEditor : FileNameEditor
    {
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            // The base setup runs first, so the filter and starting folder set below replace its
            // defaults.
            base.InitializeDialog(openFileDialog);
            openFileDialog.Filter = Resources.WavFileFilter;
            openFileDialog.InitialDirectory =
                Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
        }
    }
}
