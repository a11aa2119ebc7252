/*
 * Checks the command side without a licence: each listed command fails at the gate, the updater
 * reacts only to a curve-driven element and shows its alert once, and the failure preprocessor
 * deletes only the group warning. Host builds the command data and the started application, and
 * Host.Console captures the console text in which the dialog output is looked for.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

public class CommandTests
{
    [Theory]
    [InlineData(typeof(AtRevitCommands.Help))]
    [InlineData(typeof(AtRevitCommands.PathFollowForward))]
    [InlineData(typeof(AtRevitCommands.PathFollowReverse))]
    [InlineData(typeof(AtRevitCommands.CRegenerate))]
    [InlineData(typeof(AtRevitCommands.CInsertProfile))]
    public void CommandsStopAtTheLicenceGate(Type commandType)
    {
        IExternalCommand command = (IExternalCommand)Activator.CreateInstance(commandType);
        string message = "";
        Assert.Equal(Result.Failed, command.Execute(Host.Command(ProductType.Revit), ref message, new ElementSet()));
    }

    [Fact]
    public void TheUpdaterIsRefusedByTheLicenceAndReportsTheErrorOnlyOnTheFirstChange()
    {
        UIControlledApplication app = Host.Start(ProductType.Revit, out AtRevitCommands.Reactor reactor, out _);
        Document document = new Document("Plan", "plan.rvt");
        // Only the curve-driven element triggers the updater; the plain element is the unrelated
        // change that must pass without any dialog.
        ElementId path = document.AddElement(new CurveElement { CurveDriven = true });
        ElementId wall = document.AddElement(new Element());

        string unrelated = Host.Console(() => app.ControlledApplication.RaiseDocumentChanged(document, null, new[] { wall }, null));
        string first = Host.Console(() => app.ControlledApplication.RaiseDocumentChanged(document, null, new[] { path }, null));
        // The same change again must stay silent, because the alert is reported only on the first
        // one.
        string second = Host.Console(() => app.ControlledApplication.RaiseDocumentChanged(document, null, new[] { path }, null));
        // Shutdown runs before the assertions so the reactor's handlers are unhooked even when an
        // assertion fails.
        reactor.OnShutdown(app);

        Assert.DoesNotContain("TaskDialog", unrelated);
        Assert.Contains("TaskDialog [" + CYSAREX.Properties.Resources.AT_REVIT + "]: " + CYSAREX.Properties.SecurityStrings.STR_TS_MSG_ALERT_NOTAUTHORIZED, first);
        Assert.DoesNotContain("TaskDialog", second);
    }

    [Fact]
    public void SuppressGroupWarningDeletesOnlyTheGroupWarningAndContinues()
    {
        FailureDefinitionId other = new FailureDefinitionId(Guid.NewGuid());
        FailureMessageAccessor group = new FailureMessageAccessor(BuiltInFailures.GroupFailures.AtomViolationWhenOnePlaceInstance, FailureSeverity.Warning);
        FailureMessageAccessor otherWarning = new FailureMessageAccessor(other, FailureSeverity.Warning);
        FailureMessageAccessor groupError = new FailureMessageAccessor(BuiltInFailures.GroupFailures.AtomViolationWhenOnePlaceInstance, FailureSeverity.Error);
        // The error carries the same id as the first warning yet remains, so a message is deleted
        // only when both its id and its Warning severity match.
        FailuresAccessor failures = new FailuresAccessor(new List<FailureMessageAccessor> { group, otherWarning, groupError });

        Assert.Equal(FailureProcessingResult.Continue, new CSuppressGroupWarning().PreprocessFailures(failures));
        Assert.Equal(new[] { otherWarning, groupError }, failures.Remaining);
    }
}
