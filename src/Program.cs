using System;
using System.Net;
using System.IO;

namespace update
{
    class Program
    {
        static void Main(string[] args)
        {
            string url = Environment.GetEnvironmentVariable("UPDATE_URL") ?? "https://updates.example/app-updater/raw/main/";
            Console.Title = "update";
            Console.WriteLine("Prepairing for update...");
            System.Threading.Thread.Sleep(1150);
            Console.Clear();

            Console.ForegroundColor = ConsoleColor.Red;

            if (!Directory.Exists(Environment.CurrentDirectory + @"\data"))
            {
                Directory.CreateDirectory(Environment.CurrentDirectory + @"\data");
            }
            using (WebClient web = new WebClient())
            {
                
                Console.WriteLine("Downloading : roq.exe");
                web.DownloadFile(url + "roq.exe", "roq.exe");
                
            }
            using (WebClient web1 = new WebClient())
            {

                Console.WriteLine("Downloading : compiler.exe");
                web1.DownloadFile(url + "compiler.exe", "compiler.exe");

            }
            using (WebClient web2 = new WebClient())
            {

                Console.WriteLine("Downloading : dll");
                web2.DownloadFile(url + "Siticone.Desktop.UI.dll", "Siticone.Desktop.UI.dll");

            }
            using (WebClient web3 = new WebClient())
            {
                if (File.Exists(Environment.CurrentDirectory + @"\data\version"))
                {
                    File.Delete(Environment.CurrentDirectory + @"\data\version");
                }
                Console.WriteLine("Downloading : version");
                web3.DownloadFile(url + "version", "version");
                System.IO.File.Move(Environment.CurrentDirectory + @"\version", Environment.CurrentDirectory + @"\data\version");

            }
            Console.Clear();
        }
    }
}
