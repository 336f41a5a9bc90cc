/*
 * Runs the base automation command step under the contact's identifier as the current user when
 * one exists; if anything throws, it logs the error and reruns the base step without switching.
 */
using Sitecore.Analytics.Pipelines.Automation;
using Sitecore.Diagnostics;
using Sitecore.Security.Accounts;
using System;

namespace Sitecore.Support.Analytics.Automation.Pipelines.Automation
{
  public class ProcessCommands : Sitecore.Analytics.Automation.Pipelines.Automation.ProcessCommands
  {
    public override void Process(AutomationArgs args)
    {
      try
      {
        string accountName = args.AutomationStateContext.AutomationStateManager.Contact.Identifiers.Identifier;
        // A null or empty identifier leaves no account to switch to, so the base step runs under
        // the current user.
        if (string.IsNullOrEmpty(accountName))
        {
          base.Process(args);
        }
        else
        {
          // Disposing the switcher at the end of the block returns to the previous user.
          using (new UserSwitcher(accountName, false))
          {
            base.Process(args);
          }
        }
      }
      catch (Exception ex)
      {
        Log.Error("Sitecore.Support.380257 patch error", ex, this);
        // This also runs when the base call itself threw, so the base step can run twice.
        base.Process(args);
      }
    }
  }
}
