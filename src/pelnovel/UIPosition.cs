/*
 * Saves a form's screen position in the current user's registry and restores it when the form
 * loads. The position is stored as an offset from the working area of the screen showing the
 * dialog, together with that screen's device name. Deactivate and FormClosed both store the
 * position. LocationChanged keeps the last two locations and window states, so a minimized dialog
 * saves the location it had before minimizing. Load reads the offset back, limits it to the
 * matching screen's working area and converts it to desktop coordinates; the constructor can also
 * lock the dialog's size.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace pelnovel
{
    /// <summary>
    /// <para>Stores the dialog position and screen in the registry when the dialog is deactivated or closed.</para>
    /// <para>Restores the stored position when the dialog is loaded, also with multiple screens.</para>
    /// </summary>
    public class UIPosition
    {
        /// <summary>
        /// Each dialog gets its own subkey under this path, named by m_dialogName.
        /// </summary>
        private const string m_KeyName = @"SOFTWARE\Tekla\CS_APP";

        /// <summary>
        /// m_OldStartupPoint and m_OldStartupWindowState hold the newest location and state seen;
        /// m_OldEndPoint and m_EndupWindowState hold the ones before them.
        /// </summary>
        Enum m_OldStartupWindowState;
        Form m_Dialog;
        Point m_OldStartupPoint;
        string m_dialogName;

        Point m_OldEndPoint;
        Enum m_EndupWindowState;


        public UIPosition(Form dialog, bool enableFixedSize = true)
            : this()
        {
            m_Dialog = dialog;
            // The name must be set before any handler runs because it selects the registry subkey.
            this.GetOnlyOriginalDialogName();

            this.m_Dialog.FormClosed += new FormClosedEventHandler(m_Dialog_FormClosed);
            this.m_Dialog.Load += new EventHandler(this.m_Dialog_Load);
            this.m_Dialog.Deactivate += new EventHandler(this.m_Dialog_Deactivate);
            this.m_Dialog.LocationChanged += new EventHandler(this.m_Dialog_LocationChanged);
            if (enableFixedSize)
            {
                // Dialog can not be resized.
                this.SetFormFixedSize();
            }
        }

        private UIPosition()
        {
            m_dialogName = string.Empty;
            m_Dialog = null;
            m_OldStartupPoint = new Point();
            m_OldEndPoint = new Point();
        }

        private void m_Dialog_Deactivate(Object sender, EventArgs e)
        {
            this.StoreDialogPositionAndWindowState();
        }

        private void m_Dialog_FormClosed(Object sender, FormClosedEventArgs e)
        {
            this.StoreDialogPositionAndWindowState();
        }

        private void GetOnlyOriginalDialogName()
        {
            if (m_Dialog != null)
            {
                // For a Form, ToString gives the type name followed by ", Text: ..." (for example
                // "Ns.MyForm, Text: Settings" becomes "Ns.MyForm"), so all dialogs of one type
                // share one stored position.
                string originalDialogLongName = m_Dialog.TopLevelControl.ToString();
                this.m_dialogName = originalDialogLongName.Split(',')[0]; //Find original dialog name (left from ',')
            }
        }//GetOnlyOriginalDialogName


        private void m_Dialog_LocationChanged(Object sender, EventArgs e)
        {
            // The previous newest values move into the end slot before the new ones are recorded.
            // Minimizing also changes Location, so the end slot then holds the position from
            // before the minimize.
            m_OldEndPoint = m_OldStartupPoint;
            m_EndupWindowState = m_OldStartupWindowState;
            if (m_Dialog != null)
            {
                m_OldStartupPoint = m_Dialog.Location;
                m_OldStartupWindowState = (Enum)m_Dialog.FindForm().WindowState;
            }
        }

        private void m_Dialog_Load(Object sender, EventArgs e)
        {
            this.LoadDialogPositionAndWindowState();
            if (m_Dialog != null)
            {
                // Both state slots are filled with the state after the restored position has been
                // applied.
                m_EndupWindowState = (Enum)m_Dialog.FindForm().WindowState;
                m_OldStartupWindowState = (Enum)m_Dialog.FindForm().WindowState;
            }
        }

        /// <summary>
        /// Returns false when the subkey or device name is missing, or when a read throws, for
        /// example a missing or non-int X/Y value. pos may already be partly written when it
        /// returns false.
        /// </summary>
        private bool LoadPositionFromRegistry(string Name, ref Point pos, ref string deviceName)
        {
            bool output = false;

            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(m_KeyName + @"\" + Name))
                {
                    if (key == null)
                        return false;

                    pos.X = (int)key.GetValue(StringResources.Lookup(12832));
                    pos.Y = (int)key.GetValue(StringResources.Lookup(14148));
                    deviceName = (string)key.GetValue("DeviceName");
                    if (deviceName == null)
                        return false;
                }

                output = true;
            }
            catch (Exception)
            {
                output = false;
            }

            return output;
        }

        private void StoreDialogPositionAndWindowState()
        {
            bool bCopy = false;
            if (m_Dialog != null && m_Dialog.WindowState == FormWindowState.Minimized)
            {
                // Storing is skipped if no earlier location is known, or if the earlier state was
                // also minimized. IsEmpty is true at (0,0), so an earlier top-left position is
                // skipped too.
                if (m_OldEndPoint.IsEmpty || Equals(m_EndupWindowState, FormWindowState.Minimized)) return;

                bCopy = true;
            }

            Screen myScreen = Screen.PrimaryScreen;

            if (m_Dialog != null)
            {
                myScreen = Screen.FromControl(m_Dialog);
            }

            Point diff = new Point();

            if (bCopy)
            {
                // Example: a working area starting at Left 1920, Top 0 with the dialog at
                // (2020,150) stores (100,150).
                diff = new Point(m_OldEndPoint.X - myScreen.WorkingArea.Left,
                                 m_OldEndPoint.Y - myScreen.WorkingArea.Top);
            }
            else
            {
                if (m_Dialog != null)
                {
                    diff = new Point(m_Dialog.Location.X - myScreen.WorkingArea.Left,
                                     m_Dialog.Location.Y - myScreen.WorkingArea.Top);
                }
            }

            // The screen used for the offset is also the one whose device name is saved.
            this.StorePositionToRegistry(this.m_dialogName, diff, myScreen);
        }



        /// <summary>
        /// CreateSubKey opens or creates the subkey. On failure this returns false, and
        /// StoreDialogPositionAndWindowState does not check the result.
        /// </summary>
        private bool StorePositionToRegistry(string Name, Point pos, Screen deviceName)
        {
            bool output = false;

            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_KeyName + @"\" + Name))
                {
                    key.SetValue(StringResources.Lookup(12832), pos.X);
                    key.SetValue(StringResources.Lookup(14148), pos.Y);
                    key.SetValue("DeviceName", deviceName.DeviceName);
                }
                output = true;
            }
            catch (Exception)
            {
                output = false;
            }

            return output;
        }


        /// <summary>
        /// Load dialog last opend position in screens.
        /// </summary>
        /// <remarks>
        ///     <para>Set last dialog postior in screen, supporting multiple screens</para>
        ///     <para>If no last location is found dialog it set back to defalt for previous apps.</para>
        /// </remarks>
        private void LoadDialogPositionAndWindowState()
        {
            // With no screens reported, the dialog keeps whatever location it has.
            Screen[] screens = Screen.AllScreens;
            if (screens.Length < 1)
                return;

            Rectangle rect = Screen.PrimaryScreen.WorkingArea;
            int top = rect.Height;
            rect = Screen.PrimaryScreen.WorkingArea;
            int Width = rect.Width;
            Screen screen = Screen.PrimaryScreen;

            int heightDevide = 5;
            int borders = 20; //Border pixel lenght. If dialog - location point is over positionale with it's border!
            // The default is one fifth of the primary working area, e.g. 1920x1040 gives
            // (384,208). It is kept if nothing loads or no screen matches the stored device.
            Point pLocation = new Point(Width / heightDevide, top / heightDevide);
            Point pLocationPrev = new Point(Width / heightDevide, top / heightDevide);
            string deviceName = string.Empty;

            if (this.LoadPositionFromRegistry(this.m_dialogName, ref pLocation, ref deviceName))
            {
                bool bDeviceName = false;
                // Only a screen whose device name matches switches the bounds and base screen to
                // that screen and takes the stored offset.
                foreach (Screen screen2 in screens)
                {
                    if (screen2.DeviceName.Equals(deviceName))
                    {
                        bDeviceName = true;
                        rect = screen2.WorkingArea;
                        top = rect.Height;
                        rect = screen2.WorkingArea;
                        Width = rect.Width;
                        screen = screen2;
                        pLocationPrev = pLocation;
                    }

                }

                if (!bDeviceName)
                    deviceName = screens[0].DeviceName;

                //Check witdh
                if (pLocationPrev.X > Width - borders)
                {
                    // An offset more than 20 pixels past the right edge is pulled back so the
                    // dialog's right side meets the edge. For a width of 1920 and a 400-wide
                    // dialog, X 1950 becomes 1520. An offset more than 20 pixels left of the edge
                    // becomes 0.
                    if (m_Dialog != null)
                        pLocationPrev.X = Width - (m_Dialog.Width);
                }
                else if (pLocationPrev.X < 0 - borders)
                {
                    pLocationPrev.X = 0;
                }


                //Check heights
                if (pLocationPrev.Y > top - borders)
                {
                    // The same limits apply vertically against the working-area height and the
                    // dialog height.
                    if (m_Dialog != null)
                        pLocationPrev.Y = top - m_Dialog.Height;
                }
                else if (pLocationPrev.Y < 0 - borders)
                {
                    pLocationPrev.Y = 0;
                }

            }//if load from registry success


            // Adding the screen's working-area origin reverses the offset saved in
            // StoreDialogPositionAndWindowState and gives desktop coordinates.
            pLocationPrev.X += screen.WorkingArea.Left;
            pLocationPrev.Y += screen.WorkingArea.Top;


            if (m_Dialog != null)//Saftey
                m_Dialog.Location = pLocationPrev;
        }//end LoadDialogPositionAndWindowState


        private void SetFormFixedSize()
        {
            if (m_Dialog != null)
            {
                // Setting the minimum and maximum to the current size prevents resizing, so the
                // size at construction time is the one that stays.
                m_Dialog.MinimumSize = m_Dialog.Size;
                m_Dialog.MaximumSize = m_Dialog.Size;
            }
        }
    }
}
