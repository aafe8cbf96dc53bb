/*
 * End-to-end checks of the tool's dialogs. Each test starts the application with RunningApp.Start
 * in a using block and opens a dialog by clicking a named menu or toolbar item. It then sets
 * controls and reads them back on the dialog's UI thread through Do, Get or BeginInvoke. Values
 * that change after a click are polled with Ui.WaitFor rather than read once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Rennotia.Laser.Framework.SgmcSDK;
using Xunit;

namespace SmcTool.Tests
{
    public class ToolWindowTests
    {
        [Fact]
        public void GCodeDownloadReadsBackAndRunShowsCncTime()
        {
            using (var app = RunningApp.Start())
            {
                app.Click("toolStripButton_GCode");
                var dlg = app.WaitForForm<Frm_GCode>();
                // over 64 KB, more than one UDP datagram holds; the blank line is not sent
                var lines = Enumerable.Range(0, 3000).Select(i => $"N{i} G01 X{i}.5 Y{i}.25 F1000").ToList();
                // Index 1 gets the empty line, so the program runs "N0 ...", "", "N1 ...". The
                // expected read-back drops it and joins the rest with CRLF.
                lines.Insert(1, "");
                var program = string.Join("\r\n", lines);
                // a failed step shows a message box and the call does not return
                var call = dlg.BeginInvoke(new Func<string>(() =>
                {
                    dlg.txt_Code.Text = program;
                    dlg.btn_Download.PerformClick();
                    // Clearing the box first ensures the compared text comes from Read and not
                    // from what Download left there.
                    dlg.txt_Code.Text = "";
                    dlg.btn_Read.PerformClick();
                    return dlg.txt_Code.Text;
                }));
                // The whole download-and-read runs as one posted call, so the test thread can give
                // up after 60 s instead of blocking on a call that never returns.
                Assert.True(call.AsyncWaitHandle.WaitOne(60000), "download and read did not finish");
                var readBack = (string)dlg.EndInvoke(call);
                Assert.Equal(string.Join("\r\n", lines.Where(l => l != "")), readBack);
                Assert.True(SmcEntity.Instance.IsOpen);

                // After Run, the status label is polled for up to the default 10 s until it reads
                // "CNC1: " followed by a whole number of microseconds.
                dlg.Do(() => dlg.btn_Run.PerformClick());
                Assert.True(Ui.WaitFor(() => Regex.IsMatch(app.StatusText("toolStripStatusLabel3"), @"^CNC1: \d+us$")));
            }
        }

        [Fact]
        public void IoWindowSwitchesOutputAndShowsForcedInput()
        {
            using (var app = RunningApp.Start())
            {
                app.Click("iOToolStripMenuItem");
                var dlg = app.WaitForForm<Frm_IOStatus>();
                // columns: 名称, 状态, 强制, 强制值, 类型
                ClickCell(dlg.dgv_Output, 1, 3);
                // ClickCell takes the column before the row. Output row 3 has column 1 clicked,
                // and input row 5 has columns 2 and 3 clicked. The wait below expects output row
                // 3's column 1, and input row 5's columns 1 and 2, to turn true.
                ClickCell(dlg.dgv_Input, 2, 5);
                ClickCell(dlg.dgv_Input, 3, 5);
                Assert.True(Ui.WaitFor(() => dlg.Get(() =>
                    true.Equals(dlg.dgv_Output.Rows[3].Cells[1].Value) &&
                    true.Equals(dlg.dgv_Input.Rows[5].Cells[1].Value) &&
                    true.Equals(dlg.dgv_Input.Rows[5].Cells[2].Value))));
                Assert.Equal(new object[] { "DO3", "Output", "Input" }, dlg.Get(() => new[] {
                    dlg.dgv_Output.Rows[3].Cells[0].Value, dlg.dgv_Output.Rows[3].Cells[4].Value, dlg.dgv_Input.Rows[5].Cells[4].Value }));
            }
        }

        private static void ClickCell(DataGridView grid, int column, int row)
        {
            // OnCellContentClick is protected, so reflection calls it on the grid's own thread,
            // where it raises CellContentClick as a click on that cell would.
            var click = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance);
            grid.Do(() => click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) }));
        }

        [Fact]
        public void GearStatusShownAfterGearInAndRefusalReported()
        {
            using (var app = RunningApp.Start())
            {
                app.Click("电子齿轮ToolStripMenuItem");
                var dlg = app.WaitForForm<Frm_GearOption>();
                // slot 1 was never set: the card refuses, the user is told
                app.Window.BeginInvoke(new Action(() =>
                {
                    // Posted without waiting, because the refusal's message box keeps the click
                    // from returning until CloseMessageBox below deals with it.
                    dlg.num_Slot.Value = 1;
                    dlg.btn_GearIn.PerformClick();
                }));
                Assert.Equal("执行失败：Error_StatusError", app.CloseMessageBox());

                // Slot 0 is first given master 0 and slave 1, so this gear-in is accepted and the
                // status box lists the pair.
                var lines = dlg.Get(() =>
                {
                    dlg.num_Slot.Value = 0;
                    dlg.num_Master.Value = 0;
                    dlg.num_Slave.Value = 1;
                    dlg.btn_Set.PerformClick();
                    dlg.btn_GearIn.PerformClick();
                    return dlg.txt_Status.Lines;
                });
                // Subset lets the status box hold other lines besides these four.
                Assert.Subset(new HashSet<string>(lines), new HashSet<string> { "GearSlot=0", "GearMaster=0", "GearSlave=1", "InGear=On" });
            }
        }

        [Fact]
        public void HelpDocumentShippedAndOpened()
        {
            Assert.Contains("SmcTool 使用帮助", File.ReadAllText(Program.filePath));
            using (var app = RunningApp.Start())
            {
                // Mono 6.8 here cannot shell-open a document: the click reaches Process.Start, which throws Win32Exception
                var error = Record.Exception(() => app.Click("使用帮助F1ToolStripMenuItem"));
                // The exception may come wrapped, so the inner one is checked when present. With
                // no exception at all, both are null and the assertion fails.
                var inner = error?.InnerException ?? error;
                Assert.True(inner is Win32Exception && inner.TargetSite.DeclaringType == typeof(Process), error?.ToString());
            }
        }

        [Fact]
        public void AboutShowsSdkVersion()
        {
            using (var app = RunningApp.Start())
            {
                // ClickAsync does not wait for the click to finish. The dialog is taken only once
                // its handle exists, so its labels can then be read through Get.
                app.ClickAsync("关于ToolStripMenuItem");
                var dlg = app.WaitForForm<Frm_About>(f => f.IsHandleCreated);
                Assert.Equal("SDK版本：SeDll_V1.0", dlg.Get(() => dlg.lbl_SdkVersion.Text));
                Assert.Matches(@"^版本：\d+\.\d+", dlg.Get(() => dlg.lbl_Version.Text));
                dlg.Do(() => dlg.btn_OK.PerformClick());
                Assert.True(Ui.WaitFor(() => app.Window.Get(() => !Application.OpenForms.OfType<Frm_About>().Any())));
            }
        }
    }
}
