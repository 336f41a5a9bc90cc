// Stand-in for the host CMS.
using System;
using Sitecore.Analytics.Pipelines.Automation;

namespace Sitecore.Diagnostics
{
  public static class Log
  {
    /// <summary>
    /// This stub ignores owner and prints only the exception message to standard error, whereas
    /// Sitecore's Log.Error writes to its log.
    /// </summary>
    public static void Error(string message, Exception exception, object owner) => Console.Error.WriteLine(message + ": " + exception.Message);
  }
}
namespace Sitecore.Security.Accounts
{
  public class UserSwitcher : IDisposable
  {
    public static string Current = @"default\Anonymous";
    readonly string previous = Current;
    public UserSwitcher(string userName, bool isAuthenticated) => Current = userName;
    public void Dispose() => Current = previous;
  }
}
namespace Sitecore.Analytics.Pipelines.Automation
{
  public record AutomationArgs(AutomationStateContext AutomationStateContext);
  public record AutomationStateContext(AutomationStateManager AutomationStateManager, params Action[] Commands);
  public record AutomationStateManager(Contact Contact);
  public record Contact(ContactIdentifiers Identifiers);
  public record ContactIdentifiers(string Identifier);
}
namespace Sitecore.Analytics.Automation.Pipelines.Automation
{
  public class ProcessCommands
  {
    public virtual void Process(AutomationArgs args) => Array.ForEach(args.AutomationStateContext.Commands, command => command());
  }
}
