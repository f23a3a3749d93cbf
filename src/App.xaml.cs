/*
 * Shows one toast chosen by the first command-line argument and then shuts the application down;
 * Application_Startup picks the title and text, ShowToast builds and shows the toast, and any
 * exception is logged via LogFile.WriteLog before shutdown.
 */
using System;
using System.Windows;
using Microsoft.Toolkit.Uwp.Notifications;

namespace ToastProxy
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        readonly string Toast_Power_Content = "ACアダプター接続時に比べてCPU・グラフィックスのパフォーマンスが制限される場合があります。";
        readonly string Toast_Title = "バッテリー駆動に切り替わりました";

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Log.LogFile.WriteLog("Application_Startup");
            try
            {
                // With no arguments nothing is shown; a first argument other than "Power" still
                // shows a toast, with empty title and text.
                if(e.Args.Length >= 1)
                {
                    string title = "";
                    string msg = "";
                    if(e.Args[0] == "Power")
                    {
                        title = Toast_Title;
                        msg = Toast_Power_Content;
                    }
                    ShowToast(title, msg);
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.WriteLog("Exception in ShowToast()\t" + ex.ToString());
            }

            // Reached even after a failure, so the process exits after a single attempt.
            Application.Current.Shutdown();
        }

        private void ShowToast(string title, string content)
        {
            try
            {
                new ToastContentBuilder()
                    .AddText(title)
                    .AddText(content)
                    .Show();
            }
            catch(Exception)
            {
                // なんらかの理由でトーストが表示できないとき
                throw;
            }
        }
    }
}
