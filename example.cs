/*
 * Runs the support ProcessCommands for a contact keyed by the first command-line argument, or null
 * if there is none.
 */
#:project src/ProcessCommands.csproj
using Sitecore.Analytics.Pipelines.Automation;
using Sitecore.Security.Accounts;
var manager = new AutomationStateManager(new Contact(new ContactIdentifiers(args.FirstOrDefault())));
// The lambda reads UserSwitcher.Current when it is invoked, so its output shows which user the
// command ran under.
var state = new AutomationStateContext(manager, () => Console.WriteLine("ran as " + UserSwitcher.Current));
new Sitecore.Support.Analytics.Automation.Pipelines.Automation.ProcessCommands().Process(new AutomationArgs(state));
