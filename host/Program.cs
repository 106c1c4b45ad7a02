/*
 * Self-hosts SystemManagerService through WCF using its configured endpoints, prints the first
 * endpoint's address and serves until Enter is pressed.
 */
using System;
using System.ServiceModel;

namespace C5.Framework.Service.SystemManager
{
    /// <summary>
    /// 自托管 SystemManagerService，按回车退出
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            using (ServiceHost host = new ServiceHost(typeof(SystemManagerService)))
            {
                host.Open();
                Console.WriteLine("Listening on " + host.Description.Endpoints[0].Address);
                // Blocking here keeps the host open; leaving the using block disposes the host,
                // which closes it.
                Console.ReadLine();
            }
        }
    }
}
