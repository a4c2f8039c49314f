// Stand-in for DevExpress splash screens and wait forms (DevExpress.XtraSplashScreen,
// DevExpress.XtraWaitForm): the forms are shown without a modal loop on the calling thread and
// painted at once, so they stay on screen while that thread works.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreen : XtraForm
    {
    }

    public class SplashScreenManager : Component
    {
        static Form acikForm;
        readonly Form parentForm;
        readonly Type formType;
        readonly bool throwIfOpened;
        Form waitForm;

        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            this.parentForm = parentForm;
            formType = splashFormType;
            throwIfOpened = throwExceptionIfAlreadyOpened;
        }

        /// <summary>Milliseconds the wait form stays after CloseWaitForm.</summary>
        public int ClosingDelay { get; set; }

        public void ShowWaitForm()
        {
            if (waitForm != null)
            {
                if (throwIfOpened)
                    throw new InvalidOperationException("The wait form is already shown.");
                return;
            }
            waitForm = Goster(formType, parentForm);
        }

        public void CloseWaitForm()
        {
            Form form = waitForm;
            waitForm = null;
            if (form == null)
                return;
            if (ClosingDelay <= 0)
            {
                form.Dispose();
                return;
            }
            Timer zamanlayici = new Timer { Interval = ClosingDelay };
            zamanlayici.Tick += (s, e) =>
            {
                zamanlayici.Dispose();
                form.Dispose();
            };
            zamanlayici.Start();
        }

        /// <summary>Shows a new form of the given type, centred on parentForm when that is on screen.</summary>
        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (acikForm != null)
            {
                if (throwExceptionIfAlreadyOpened)
                    throw new InvalidOperationException("The splash form is already shown.");
                return;
            }
            acikForm = Goster(type, parentForm);
            // The calling thread blocks next (the program waits for its database), so the splash
            // handles its pending messages once here to get painted.
            Application.DoEvents();
        }

        public static void CloseForm()
        {
            acikForm?.Dispose();
            acikForm = null;
        }

        static Form Goster(Type type, Form parentForm)
        {
            Form form = (Form)Activator.CreateInstance(type);
            form.ShowInTaskbar = false;
            form.TopMost = true;
            if (parentForm != null && parentForm.Visible)
            {
                form.StartPosition = FormStartPosition.Manual;
                Rectangle alan = parentForm.Bounds;
                form.Location = new Point(alan.Left + (alan.Width - form.Width) / 2, alan.Top + (alan.Height - form.Height) / 2);
            }
            else
                form.StartPosition = FormStartPosition.CenterScreen;
            form.Show();
            form.Refresh();
            return form;
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : XtraForm
    {
    }
}
