/*
 * Shows one drive as a panel with Eject and Close buttons, the drive letter, an optional volume
 * label and a default-drive marker, and turns user actions into events that carry the drive
 * letter. Button clicks and the items of the context menu, which the settings button opens, each
 * go through a private raiser. The raiser skips the call when no handler is attached and otherwise
 * passes a new DriveOperationRequestEventArgs built from Drive. The public constructor chains to
 * the private one, which builds the designer controls and the pens, and then shows the letter; the
 * host sets the volume label and the default flag afterwards.
 */
using Ejecty.Components;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ejecty.Controls
{
    public partial class DriveElement : UserControl
    {
        /// <summary>
        /// Created once in the constructor, reused by every paint and released in Dispose.
        /// </summary>
        private Pen penBorder;
        private Pen penShadow;
        private Pen penBorderBold;
        /// <summary>
        /// Each event passes this control as sender and the drive letter in its arguments; the
        /// subscriber performs the actual operation.
        /// </summary>
        public event DriveOperationRequestEventHandler RequestOperationEject;

        public event DriveOperationRequestEventHandler RequestOperationClose;

        public event DriveOperationRequestEventHandler RequestDefault;

        public event DriveOperationRequestEventHandler RequestInformation;

        public event DriveOperationRequestEventHandler RequestOpenWindowsExplorer;

        public event DriveOperationRequestEventHandler RequestCreateShortcutEject;

        public event DriveOperationRequestEventHandler RequestCreateShortcutClose;

        /// <summary>
        /// InitializeComponent must run before the pens and before SetDriveLetter, because both the
        /// letter text and painting use the controls it creates.
        /// </summary>
        private DriveElement()
        {
            InitializeComponent();

            penBorder = new Pen(Color.FromArgb(199, 211, 248));
            penShadow = new Pen(Color.FromArgb(226, 226, 226));
            penBorderBold = new Pen(Color.FromArgb(146, 164, 220));
        }

        public DriveElement(char drive) : this()
        {
            Drive = drive;
            // Needs Drive set first, since the letter shown is derived from it.
            SetDriveLetter();
        }

        public char Drive { get; private set; }

        /// <summary>
        /// The marker icon's visibility is the only store of this flag, so showing the icon and
        /// setting the flag are the same thing; OnRequestDefault reads it to skip a request that
        /// would change nothing.
        /// </summary>
        public bool IsDefaultDrive
        {
            get { return pictureboxDefault.Visible; }
            set { pictureboxDefault.Visible = value; }
        }

        private void DriveElement_Paint(object sender, PaintEventArgs e)
        {
            // DrawRectangle covers width+1 by height+1 pixels, so subtracting 1 keeps the right
            // and bottom edges inside; at the designer size of 270 by 120 the frame runs from 0,0
            // to 269,119.
            e.Graphics.DrawRectangle(penBorder, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
            // A light shadow runs down the right side and along the bottom of the letter label;
            // with the label at 2,3 sized 40 by 113 these are x=42 from y=4 to 116 and y=116 from
            // x=1 to 42.
            e.Graphics.DrawLine(penShadow, labelName.Left + labelName.Width, labelName.Top + 1, labelName.Left + labelName.Width, labelName.Top + labelName.Height);
            e.Graphics.DrawLine(penShadow, labelName.Left - 1, labelName.Top + labelName.Height, labelName.Left + labelName.Width, labelName.Top + labelName.Height);
            
            // Two darker columns at x=1 and x=0 form a bold left edge beside the label; because
            // they are drawn after the frame, the one at x=0 paints over the frame's left edge for
            // the label's height.
            e.Graphics.DrawLine(penBorderBold, labelName.Left - 1, labelName.Top, labelName.Left - 1, labelName.Top + labelName.Height - 1);
            e.Graphics.DrawLine(penBorderBold, labelName.Left - 2, labelName.Top, labelName.Left - 2, labelName.Top + labelName.Height - 1);
        }

        private void buttonEject_Click(object sender, EventArgs e)
        {
            OnOperationRequestEject();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            OnOperationRequestClose();
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            // Opens the menu at the button's bottom-left corner, so it drops just below the
            // button.
            contextmenuMenu.Show(buttonSettings, 0, buttonSettings.Height);
        }

        private void menuSetDefault_Click(object sender, EventArgs e)
        {
            OnRequestDefault();
        }

        private void menuInformation_Click(object sender, EventArgs e)
        {
            OnRequestInformation();
        }

        private void menuOpenWE_Click(object sender, EventArgs e)
        {
            OnRequestOpenWindowsExplorer();
        }

        private void menuCreateShortcutEject_Click(object sender, EventArgs e)
        {
            OnRequestCreateShortcutEject();
        }

        private void menuCreateShortcutClose_Click(object sender, EventArgs e)
        {
            OnRequestCreateShortcutClose();
        }

        private void menuCreateShortcutBoth_Click(object sender, EventArgs e)
        {
            // Raises the eject request first and then the close request, each subject to its own
            // handler check.
            OnRequestCreateShortcutEject();
            OnRequestCreateShortcutClose();
        }

        private void OnOperationRequestEject()
        {
            // Returns quietly when no handler is attached, as the other raisers below do.
            if (RequestOperationEject == null)
            {
                return;
            }

            RequestOperationEject(this, new DriveOperationRequestEventArgs(Drive));
        }

        private void OnOperationRequestClose()
        {
            if (RequestOperationClose == null)
            {
                return;
            }

            RequestOperationClose(this, new DriveOperationRequestEventArgs(Drive));
        }

        private void OnRequestDefault()
        {
            // Also skipped when this drive is already marked default.
            if (RequestDefault == null || IsDefaultDrive)
            {
                return;
            }

            RequestDefault(this, new DriveOperationRequestEventArgs(Drive));
        }

        private void OnRequestInformation()
        {
            if (RequestInformation == null)
            {
                return;
            }

            RequestInformation(this, new DriveOperationRequestEventArgs(Drive));
        }

        private void OnRequestOpenWindowsExplorer()
        {
            if (RequestOpenWindowsExplorer == null)
            {
                return;
            }

            RequestOpenWindowsExplorer(this, new DriveOperationRequestEventArgs(Drive));
        }

        private void OnRequestCreateShortcutEject()
        {
            if (RequestCreateShortcutEject == null)
            {
                return;
            }

            RequestCreateShortcutEject(this, new DriveOperationRequestEventArgs(Drive));
        }

        private void OnRequestCreateShortcutClose()
        {
            if (RequestCreateShortcutClose == null)
            {
                return;
            }

            RequestCreateShortcutClose(this, new DriveOperationRequestEventArgs(Drive));
        }

        private void SetDriveLetter()
        {
            // Whatever text LetterManagement returns is shown as the big label and reused in the
            // tooltip with " drive" appended.
            string letter = Library.LetterManagement.GetDriveLetter(Drive, false);
            labelName.Text = letter;
            tooltipDrive.SetToolTip(labelName, letter + " drive");
        }

        public void SetVolumeLabel(string label)
        {
            // Null and empty both clear the text and tooltip and hide the separator; any other
            // string, whitespace included, is shown with the separator visible above it.
            if (!String.IsNullOrEmpty(label))
            {
                labelVolumeLabel.Text = label;
                tooltipDrive.SetToolTip(labelVolumeLabel, "Volume Label: " + label);
                separatorLabel.Visible = true;
            }
            else
            {
                labelVolumeLabel.Text = String.Empty;
                tooltipDrive.SetToolTip(labelVolumeLabel, String.Empty);
                separatorLabel.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The pens are released in the same branch as the designer container, that is, on an
            // explicit dispose when the container InitializeComponent creates is present.
            if (disposing && (components != null))
            {
                components.Dispose();

                penBorder.Dispose();
                penShadow.Dispose();
                penBorderBold.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
