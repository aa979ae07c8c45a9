// Stand-in for System.Deployment.Application (ClickOnce), which Mono's System.Deployment.dll
// leaves empty. The program is never started through ClickOnce here, so CurrentDeployment throws
// InvalidDeploymentException, and the windows fall back to the folder beside bin/Debug for
// their data, as they do on Windows for a program not deployed through ClickOnce.
using System;

namespace System.Deployment.Application
{
  public class InvalidDeploymentException : SystemException
  {
    public InvalidDeploymentException(string message) : base(message)
    {
    }
  }

  public sealed class ApplicationDeployment
  {
    ApplicationDeployment()
    {
    }

    public static ApplicationDeployment CurrentDeployment =>
      throw new InvalidDeploymentException("Application identity is not set.");

    public string DataDirectory => null;
  }
}
