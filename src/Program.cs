/*
 * Runs Service as a Windows service via Topshelf: HostFactory.Run builds one Service, calls its
 * Start and Stop as the host starts and stops it, and registers it to run as LocalSystem with
 * delayed automatic start.
 */
using Topshelf;
using Topshelf.ServiceConfigurators;

namespace TopshelfService
{
    class Program
    {
        static void Main(string[] args)
        {
            HostFactory.Run(config =>
            {
                config.Service<Service>(service => service.ConstructUsing(cfg => new Service())
                    .WhenStarted(svc => svc.Start())
                    .WhenStopped(svc => svc.Stop()));

                // other settings like account info, name , etc
                config.RunAsLocalSystem();
                config.StartAutomaticallyDelayed();
                config.EnableServiceRecovery(recovery =>
                {
                    // Restarts the service one minute after a failure.
                    recovery.RestartService(1);
                });
                // One string serves as both the service name and the display name.
                var instanceToInstall = "TopshelfService-Instance1";
                config.SetServiceName(instanceToInstall);
                config.SetDisplayName(instanceToInstall);
                config.SetDescription("This is a Hello World Topshelf based Windows Service");
            });
        }
    }
}
