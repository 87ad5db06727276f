// The example that does the host's part: a session from the settings, the screen's Launch, started,
// and the form shown until it is closed. An exception that reaches the message loop is shown and
// the program goes on, as a Windows Forms client does.
using System;
using System.Configuration;
using System.Windows.Forms;
using Ice.Core;

static class Program
{
    [STAThread]
    static void Main()
    {
        var settings = ConfigurationManager.AppSettings;
        var launch = new Ice.Lib.App.Launch();
        launch.Session = new Session
        {
            UserID = settings["UserID"],
            CompanyID = settings["CompanyID"],
            FormatCultureName = settings["FormatCulture"],
            DataFolder = settings["DataFolder"]
        };
        Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        launch.Start();
        Application.Run(launch.lForm);
    }
}
