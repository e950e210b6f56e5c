/*
 * Builds the server engine, initializes it with a handler for client messages, and then runs the
 * main window.
 */
using System;
using System.Windows.Forms;
using ESPlus.Rapid;

namespace CSAdd
{
    static class Program
    {

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //创建服务器引擎对象
            IRapidServerEngine sEngine = RapidEngineFactory.CreateServerEngine();
            ServerHandler serverHandler = new ServerHandler(sEngine);
            //初始化服务
            sEngine.Initialize(2000, serverHandler);
            // Application.Run blocks until the form closes, so the engine is initialized first.
            Application.Run(new Form1());
        }
    }
}
