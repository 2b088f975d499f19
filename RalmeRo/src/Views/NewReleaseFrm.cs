/*
 * Builds the dialog text from the version strings and file name passed in. The link label shows
 * the download URL, and a click passes it to Process.Start. The Close button ends the dialog with
 * DialogResult.Cancel.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RalmeRo.Views
{
    /// <summary>Tells that a newer release is published and opens its download page.</summary>
    public class NewReleaseFrm : Form
    {
        public NewReleaseFrm(string currentVersion, string newVersion, string downloadPageUrl, string fileName)
        {
            Text = "New RalmeRo release";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 170);
            LinkLabel linkDownload = new LinkLabel { Text = downloadPageUrl, Location = new Point(12, 96), Size = new Size(376, 20) };
            linkDownload.LinkClicked += (s, e) => Process.Start(downloadPageUrl);
            // A button with a DialogResult closes a modal dialog without a click handler, and as
            // CancelButton it does the same on Esc.
            Button butClose = new Button { Text = "Close", Location = new Point(304, 130), Size = new Size(84, 28), DialogResult = DialogResult.Cancel };
            CancelButton = butClose;
            Controls.AddRange(new Control[]
            {
                new Label
                {
                    // For example, versions "1.2" and "1.3" give "Installed: V1.2" and "New: V1.3"
                    // followed by the file name in brackets.
                    Name = "labRelease", Location = new Point(12, 12), Size = new Size(376, 80),
                    Text = "A new release of RalmeRo is available.\r\n\r\nInstalled: V" + currentVersion + "\r\nNew: V" + newVersion + " (" + fileName + ")"
                },
                linkDownload, butClose
            });
        }
    }
}
