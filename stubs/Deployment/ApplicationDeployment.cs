// Stand-in for System.Deployment.Application.ApplicationDeployment (ClickOnce), a host this
// machine lacks: Mono's System.Deployment.dll holds no type. The program is never
// network-deployed here, so IsNetworkDeployed is false and there is no current deployment.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("The application is not network deployed."); }
        }

        public Version CurrentVersion
        {
            get { return null; }
        }
    }
}
