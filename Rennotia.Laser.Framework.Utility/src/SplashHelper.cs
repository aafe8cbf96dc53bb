/*
 * Shows a splash form on its own UI thread and lets other threads update and close it. Show starts
 * an STA thread that builds the form, sets its background image and runs its message loop, and
 * blocks until the form's handle exists. SetStatus and SetProgress then marshal updates onto that
 * thread with Invoke, and End closes the form and waits for the thread to stop. The thread and
 * form live in static fields, so only one splash exists at a time and Show must come before the
 * other calls.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Rennotia.Laser.Framework.Utility;

public class SplashHelper
{
    private static Thread m_SplashThread = null;
    private static volatile Frm_Splasher m_frm = null;
    [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern IntPtr GetDesktopWindow();

    public static string LastError = "";

    static public bool Show(string picturePath)
    {
        bool exceptionError = false;
        // A second Show while a splash is still running starts nothing and returns true.
        if (m_SplashThread == null)
        {
            m_SplashThread = new Thread(delegate () {
                m_frm = new Frm_Splasher();
                {
                    try
                    {
                        Image img;
                        try
                        {
                            img = Image.FromFile(picturePath);
                        }
                        catch
                        {
                            // A picture that cannot be loaded is replaced by a blank 640x480
                            // bitmap with a red label drawn near its bottom-right corner, so the
                            // splash still opens.
                            img = new Bitmap(640 , 480);
                            Graphics g = Graphics.FromImage(img);
                            Font ft = new Font("宋体", 10f);
                            SolidBrush brush = new SolidBrush(Color.Red);
                            g.DrawString("启动...", ft, brush, new PointF(580, 460));
                            g.Dispose();
                            ft.Dispose();
                            brush.Dispose();
                        }
                        m_frm.BackgroundImage = img;
                        m_frm.Width = img.Width;
                        m_frm.Height = img.Height;

                        // Blocks this thread until the form closes; only then is the image
                        // disposed.
                        Application.Run(m_frm);
                        img.Dispose();
                    }
                    catch
                    {
                        LastError = "Bitmap.FromFile error";
                        // This local is shared with Show through the closure, so Show's spin loop
                        // sees it and returns false.
                        exceptionError = true;
                    }
                }
            }
            );
            // A foreground thread keeps the process alive while the splash is open, and Windows
            // Forms needs the STA apartment.
            m_SplashThread.IsBackground = false;
            m_SplashThread.SetApartmentState(ApartmentState.STA);
            m_SplashThread.Start();
            while (m_frm == null) ;
           
            // Callers may Invoke only once the handle exists, so Show spins until then, or returns
            // false if the thread reported a failure.
            // Mono creates the handle before it records the owning thread, so until InvokeRequired
            // turns true an Invoke would run on the caller's thread.
            while (!m_frm.IsHandleCreated || !m_frm.InvokeRequired)
            {
                if (exceptionError)
                    return false;
            }
        }
        return true;
    }
    public static void End()
    {
        if (m_SplashThread != null)
        {
            m_frm.Invoke(new MethodInvoker(m_frm.Close));
            m_frm = null;
            while (m_SplashThread.ThreadState != ThreadState.Stopped) ;
            m_SplashThread = null;
        }
    }

    public static void SetStatus(string status, Color color)
    {
        if (m_SplashThread != null)
        {
            m_frm.Invoke(new MethodInvoker(() =>
            {
                m_frm.SetCurrentTips("\r\n" + status);
                m_frm.SetTextColor(color);
            }));
        }
    }

    public static void SetProgress(int value)
    {
        if (m_SplashThread != null)
        {
            m_frm.Invoke(new MethodInvoker(() =>
            {
                m_frm.SetProgress(value);
            }));
        }
    }
}
