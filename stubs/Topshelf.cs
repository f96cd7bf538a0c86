// Stands in for the Topshelf package, which is not served here.
using System;
using System.Threading;
using Topshelf.ServiceConfigurators;

namespace Topshelf
{
    public static class HostFactory
    {
        public static void Run(Action<HostConfigurator> configure)
        {
            var host = new HostConfigurator();
            configure(host);
            host.RunService();
        }
    }

    public class HostConfigurator
    {
        internal Action RunService;

        public void Service<T>(Action<ServiceConfigurator<T>> configure)
        {
            var service = new ServiceConfigurator<T>();
            configure(service);
            RunService = service.Run;
        }

        // Only the Windows service manager, absent here, reads these.
        public void RunAsLocalSystem() { }
        public void StartAutomaticallyDelayed() { }
        public void RestartService(int delayInMinutes) { }
        public void SetServiceName(string name) { }
        public void SetDisplayName(string name) { }
        public void SetDescription(string description) { }
        public void EnableServiceRecovery(Action<HostConfigurator> configure) => configure(this);
    }
}

namespace Topshelf.ServiceConfigurators
{
    public class ServiceConfigurator<T>
    {
        Func<object, T> construct;
        Action<T> start, stop;

        public ServiceConfigurator<T> ConstructUsing(Func<object, T> factory)
        {
            construct = factory;
            return this;
        }

        public ServiceConfigurator<T> WhenStarted(Action<T> action)
        {
            start = action;
            return this;
        }

        public ServiceConfigurator<T> WhenStopped(Action<T> action)
        {
            stop = action;
            return this;
        }

        internal void Run()
        {
            // The factory receives null here, whereas Topshelf passes the host settings.
            var service = construct(null);
            Console.CancelKeyPress += (sender, e) => stop(service);
            start(service);
            // This call never returns, and the process ends after the Ctrl+C handler calls stop,
            // whereas Topshelf's HostFactory.Run returns an exit code.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
