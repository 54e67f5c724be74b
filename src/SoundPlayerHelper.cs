/*
 * Plays a sound file, but only when a "sound samples" folder exists under the application's
 * startup path; otherwise it shows a warning. The check covers the folder, not soundPath itself,
 * so a missing or bad file ends in the catch and is logged rather than shown.
 */
using System;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace DroppingOddsMonitor
{
    class SoundPlayerHelper
    {
        internal static void PlayASound(string soundPath)
        {
            if (Directory.Exists(Path.Combine(Consts.AppStartupPath, "sound samples")))
            {
                try
                {
                    SoundPlayer simpleSound = new SoundPlayer(soundPath);
                    // Loads synchronously first, so read errors happen here, inside the try.
                    simpleSound.Load();
                    simpleSound.Play();
                }
                catch (Exception ex)
                {
                    LogTool.logAnAction(ex,"Error on PlayASound"); 
                }
            }
            else
                MessageBox.Show("'sound samples' folder is missing. No sound will be played.\n Please download  application again", "Error! ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        }
    }
}
