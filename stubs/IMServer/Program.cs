// Stand-in for the IM server, which is not in this tree and can't be had: one program that
// hosts the services the clients call, on the ip and port of its config (HTTP binding):
//   IMService       the IM service (005's IMService.IService1; the clients' EndPointNetTcp)
//   IMSsjc          the surgical-site service (IMSsjcContract.ISsjcService)
//   UpdateService   the update service (008's PlatformUpdateService.IUpdateService)
//   InvestigateThePRService  the prevalence-survey service (005's VALVOZOService1.IInvestigateThePRService)
//   Imvac           003's own VAC service, started as its host does (VacPub.Start)
// Logins go through 004's own login (RenveRa.PubDataBase over the config's database), which hands
// out the DraraTec.Lic tokens every service checks; its licence check stays in force.
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;
using DataAccess;
using DraraTec;
using RenveRa;
using ServiceModelFactory;
using VACServiceInterface;

namespace IMServer
{
    public static class Program
    {
        public static void Main()
        {
            Server.Start();
            Console.WriteLine("IM server on http://{0}:{1}/ (IMService, IMSsjc, Imvac, UpdateService, InvestigateThePRService); Ctrl+C ends it.",
                ConfigHelper.GetConfig("ip"), ConfigHelper.GetConfig("port"));
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            Server.Stop();
        }
    }

    /// <summary>
    /// Starts and stops the services of the stand-in in this process.
    /// </summary>
    public static class Server
    {
        /// <summary>
        /// 004's users and login, over the config's database.
        /// </summary>
        public static PubDataBase Users;
        public static DBHelper Db;
        private static readonly List<ServiceHost> hosts = new List<ServiceHost>();

        public static void Start()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            Db = new DBHelper();
            try
            {
                Db.GetDataTable("SELECT COUNT(1) FROM UserInfo");
            }
            catch (Exception)
            {
                Db.ExecuteCommand(File.ReadAllText(Path.Combine(folder, "Schema.sql")));
            }
            Users = new PubDataBase(Db, "IM");
            Store.LoadDictionaries(Path.Combine(folder, "Dictionaries.xml"));
            string ip = ConfigHelper.GetConfig("ip"), port = ConfigHelper.GetConfig("port");
            // Mono's ServiceHost.Open leaves an ambient transaction on the thread that opens it,
            // so the hosts are opened on a thread of their own.
            Thread opener = new Thread(() =>
            {
                new VacPub().Start();
                hosts.Add(ServiceModelFactory.ServiceModelFactory.CreateHost(typeof(IMServiceModel.IMService.IService1), typeof(ImService), ip, port, "IMService", WcfBindingType.HTTP));
                hosts.Add(ServiceModelFactory.ServiceModelFactory.CreateHost(typeof(IMSsjcContract.ISsjcService), typeof(SsjcService), ip, port, "IMSsjc", WcfBindingType.HTTP));
                hosts.Add(ServiceModelFactory.ServiceModelFactory.CreateHost(typeof(Update.PlatformUpdateService.IUpdateService), typeof(UpdateService), ip, port, "UpdateService", WcfBindingType.HTTP));
                hosts.Add(ServiceModelFactory.ServiceModelFactory.CreateHost(typeof(IMServiceModel.VALVOZOService1.IInvestigateThePRService), typeof(PrService), ip, port, "InvestigateThePRService", WcfBindingType.HTTP));
                hosts.ForEach(host => host.Open());
            });
            opener.Start();
            opener.Join();
        }

        public static void Stop()
        {
            hosts.ForEach(host => host.Close());
            hosts.Clear();
            new VacPub().Stop();
        }
    }
}
