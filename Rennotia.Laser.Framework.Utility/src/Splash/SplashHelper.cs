/*
 * Shows a splash form on its own STA thread and lets other threads update or close it. Show starts
 * the thread, which loads the picture, sizes the form to it and runs a message loop, while Show
 * waits until the form's handle exists. SetStatus and Setprogress marshal updates through Invoke,
 * and End closes the form and waits for the thread to stop. A non-null thread field marks an
 * active splash, so Show must run before the other calls.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Rennotia.Laser.Framework.Utility.Splash
{
    public class SplashHelper
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetDesktopWindow();

        private static Thread m_SplashThread;

        /// <summary>
        /// volatile so that Show's wait loop sees the form the splash thread assigns.
        /// </summary>
        private static volatile Frm_Splasher m_frm;

        /// <summary>
        /// Holds the message of the last exception caught on the splash thread.
        /// </summary>
        public static string LastError = "";

        /// <summary>
        /// Show a form as a splash form.
        /// </summary>
        public static bool Show(string picturePath)
        {
            bool exceptionError = false;
            // A second call while a splash is active starts nothing and returns true.
            if (m_SplashThread == null)
            {
                m_SplashThread = new Thread(() =>
                {
                    m_frm = new Frm_Splasher();
                    try
                    {
                        Image backgroundImage;
                        try
                        {
                            backgroundImage = Image.FromFile(picturePath);
                        }
                        catch
                        {
                            // Fallback when the picture cannot be loaded: a 640 by 480 bitmap, so
                            // the form still gets a size.
                            backgroundImage = new Bitmap(640, 480);
                            Graphics gh = Graphics.FromImage(backgroundImage);
                            Font drawFont = new Font("", 10);
                            SolidBrush brush = new SolidBrush(Color.Red);
                            gh.DrawString("", drawFont, brush, 580, 460);
                            gh.Dispose();
                            drawFont.Dispose();
                            brush.Dispose();
                        }

                        m_frm.BackgroundImage = backgroundImage;
                        m_frm.Width = backgroundImage.Width;
                        m_frm.Height = backgroundImage.Height;
                        // Blocks the splash thread until the form is closed; the picture is then
                        // released, so its file is no longer locked.
                        Application.Run(m_frm);
                        backgroundImage.Dispose();
                    }
                    catch (Exception ex)
                    {
                        LastError = ex.Message;
                        exceptionError = true;
                    }
                });

                m_SplashThread.IsBackground = false;
                // A Windows Forms message loop needs an STA thread.
                m_SplashThread.SetApartmentState(ApartmentState.STA);
                m_SplashThread.Start();
                while (m_frm == null)
                {
                }

                // Invoke needs a created handle, so callers wait here; an exception on the splash
                // thread ends the wait with false.
                while (m_frm.IsHandleCreated == false)
                {
                    if (exceptionError)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Closes the splash form.
        /// </summary>
        public static void End()
        {
            if (m_SplashThread != null)
            {
                // Close runs on the form's own thread and ends Application.Run, letting the thread
                // finish.
                m_frm.Invoke(new MethodInvoker(
                    delegate { m_frm.Close(); }));
                m_frm = null;
                while (m_SplashThread.ThreadState != ThreadState.Stopped)
                {

                }
                m_SplashThread = null;
            }
        }

        public static void SetStatus(string status, Color color)
        {
            if (m_SplashThread != null)
            {
                m_frm.Invoke(new MethodInvoker(
                 delegate
                 {
                     // A fixed prefix is put before the status text.
                     m_frm.SetCurrentTips("正在初始化硬件@" + status);
                     m_frm.SetTextColor(color);
                 }));
            }
        }
        public static void Setprogress(int value)
        {
            if(m_SplashThread != null)
            {
                m_frm.Invoke(new MethodInvoker(
                    delegate { m_frm.SetProgress(value); }));
            }
        }

    }
}
