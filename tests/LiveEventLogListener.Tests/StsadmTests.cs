/*
 * Drives the stsadm helper window and the command runner end to end. The constructor points the
 * STSADMPath setting at an stsadm.exe found under a stubs folder above the test output, so the
 * form has a program to call. The form tests set tbCommandLine's text and then pump the message
 * loop with WaitFor until the argument panel fills. They read the results back through controls
 * looked up by name with Find. The runner tests use STSADMCommandRunner directly, once with a path
 * that does not exist and once with /bin/sh, to check the start check, the error type and the
 * capture of both output streams.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LiveEventLogListener.SharePoint.STSADM;
using LiveEventLogListener.SharePoint.STSADM.Exceptions;
using LiveEventLogListener.UI;
using LiveEventLogListener.UI.Contols;
using Xunit;

namespace LiveEventLogListener.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another, so this class and WindowsTests,
    /// both in WinForms, do not show forms at the same time.
    /// </summary>
    [Collection("WinForms")]
    public class StsadmTests
    {
        /// <summary>Points the stsadm path setting at the stand-in built beside the tests.</summary>
        public StsadmTests()
        {
            // Climbs from the test output folder one parent at a time until one holds a stubs
            // folder; the tests require the output to lie somewhere below such a folder.
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
            {
                dir = dir.Parent;
            }
            Properties.Settings.Default["STSADMPath"] = Path.Combine(dir.FullName, "stubs", "stsadm", "bin", "Debug", "net48", "stsadm.exe");
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants, not only direct children; Single throws unless exactly one
            // control has the name, so a renamed or duplicated control fails the test here.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void WaitFor(Func<bool> done)
        {
            // Polls for at most 20 seconds and returns quietly on timeout, leaving the failure to
            // the assertion that follows.
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until)
            {
                // DoEvents lets the form handle its queued messages on this thread between checks;
                // without it, nothing queued for the form would run while the loop waits.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void PausedTypingShowsHelpAndOneArgumentControlPerParameter()
        {
            using (frmSTSADMHelper form = new frmSTSADMHelper())
            {
                form.Show();
                FlowLayoutPanel arguments = Find<FlowLayoutPanel>(form, "flowLayoutPanel1");

                Find<TextBoxEx>(form, "tbCommandLine").Text = "stsadm -o backup";
                // The argument panel gets a child only once the typed command has been handled, so
                // its first child marks the point where help and arguments can be read.
                WaitFor(() => arguments.Controls.Count > 0);

                Assert.Contains("-filename", Find<TextBox>(form, "tbHelpDetails").Text);
                // The first child of flowLayoutPanel1 is a panel holding one argument control per
                // parameter, expected in exactly this order.
                Assert.Equal(new[] { "-url", "-filename", "-overwrite" }, arguments.Controls[0].Controls
                    .Cast<frmSTSADMHelper.STSADMCommandLineArgumentControl>().Select(c => c.ArgumentName));
                // A height above 10 shows the argument control was laid out with room rather than
                // left collapsed.
                Assert.True(arguments.Controls[0].Controls[0].Height > 10);
            }
        }

        [Fact]
        public void EnterRunsTheCommandAndShowsItsOutput()
        {
            using (frmSTSADMHelper form = new frmSTSADMHelper())
            {
                form.Show();
                TextBoxEx commandLine = Find<TextBoxEx>(form, "tbCommandLine");
                commandLine.Text = "stsadm -o backup -url http://portal -filename portal.bak";

                // OnKeyDown is protected, so reflection calls it directly with Enter; setting Text
                // alone raises no key event.
                typeof(TextBoxEx).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(commandLine, new object[] { new KeyEventArgs(Keys.Enter) });

                // No WaitFor follows, so the command's output must already be in tbHelpDetails
                // when OnKeyDown returns.
                Assert.Equal("Operation backup completed successfully.", Find<TextBox>(form, "tbHelpDetails").Text);
            }
        }

        [Fact]
        public void AMissingProgramCanNotStartAndNamesItsPath()
        {
            // The folder under the temp path is never created, so the file cannot exist.
            string missing = Path.Combine(Path.GetTempPath(), "no-such-dir", "stsadm.exe");
            using (STSADMCommandRunner runner = new STSADMCommandRunner(missing, " -help backup", false))
            {
                Assert.False(runner.CanStart);
                // ExecuteProcess must refuse the run with this exception, and Target must carry
                // the exact path given to the constructor.
                TargetDoesNotExistException e = Assert.Throws<TargetDoesNotExistException>(() => runner.ExecuteProcess(true));
                Assert.Equal(missing, e.Target);
            }
        }

        /// <summary>
        /// A child writing much to standard error ends instead of blocking on a full pipe, and
        /// ProcessExited sees all of its output, also the last line, which comes after it exits.
        /// </summary>
        [Fact]
        public void RunnerTakesAllOfAChildsErrorAndOutput()
        {
            // The shell writes 40000 lines to standard error, then 20000 to standard output, and
            // starts a background subshell that prints 20001 a second later.
            using (STSADMCommandRunner runner = new STSADMCommandRunner("/bin/sh", "-c \"seq 1 40000 >&2; seq 1 20000; (sleep 1; echo 20001) &\"", false))
            {
                string atExit = null;
                System.Threading.ManualResetEvent exited = new System.Threading.ManualResetEvent(false);
                runner.ProcessExited += (sender, e) => { atExit = e.Data.Output; exited.Set(); };
                // Running on a background thread lets Join time out if the run hangs, instead of
                // blocking the whole test run.
                System.Threading.Thread run = new System.Threading.Thread(() => runner.ExecuteProcess(true)) { IsBackground = true };
                run.Start();

                Assert.True(run.Join(20000), "the run did not end");
                Assert.True(exited.WaitOne(20000));
                // Error keeps the line breaks: the numbers joined by newlines, plus a final
                // newline.
                Assert.Equal(string.Join("\n", Enumerable.Range(1, 40000)) + "\n", runner.Result.Error);
                // The output seen at exit holds the lines run together with no breaks, 1 through
                // 20001.
                Assert.Equal(string.Concat(Enumerable.Range(1, 20001)), atExit);
            }
        }

        [Fact]
        public void ACommandsArgumentsAllShowAndANewCommandsReplaceThem()
        {
            using (frmSTSADMHelper form = new frmSTSADMHelper())
            {
                form.Show();
                FlowLayoutPanel arguments = Find<FlowLayoutPanel>(form, "flowLayoutPanel1");
                TextBoxEx commandLine = Find<TextBoxEx>(form, "tbCommandLine");
                commandLine.Text = "stsadm -o deploysolution";
                WaitFor(() => arguments.Controls.Count > 0);
                Control panel = arguments.Controls[0];
                Assert.Equal(7, panel.Controls.Count);
                // Each of the 7 argument controls must lie fully inside its panel, so none is cut
                // off.
                Assert.All(panel.Controls.Cast<Control>(), c => Assert.True(c.Bottom <= panel.Height && c.Right <= panel.Width));

                commandLine.Text = "stsadm -o enumsites";
                // The panel is already filled, so its count cannot signal the new command; the
                // help text naming enumsites does.
                WaitFor(() => Find<TextBox>(form, "tbHelpDetails").Text.Contains("enumsites"));

                // Flattening every panel shows the deploysolution controls were removed, leaving
                // only -url.
                Assert.Equal(new[] { "-url" }, arguments.Controls.Cast<Control>().SelectMany(p => p.Controls
                    .Cast<frmSTSADMHelper.STSADMCommandLineArgumentControl>()).Select(c => c.ArgumentName));
            }
        }
    }
}
