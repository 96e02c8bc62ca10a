using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SmartAttendantConsole.Data;
using XPTable.Models;
using Xunit;

namespace SmartAttendantConsole.Tests
{
    public class FavoriteTests
    {
        static TableModel Favorites(FormMain oMain)
        {
            return ConsoleHarness.Field<TableModel>(oMain, "m_oTableModelFavorite");
        }

        static string Names(FormMain oMain)
        {
            return string.Join(",", Enumerable.Range(0, Favorites(oMain).Rows.Count).Select(i => Favorites(oMain).Rows[i].Cells[0].Text));
        }

        static string SavedFavorites()
        {
            return string.Join(",", System.Xml.Linq.XDocument.Load(ConsoleHarness.StartupFile("FavoriteList.xml")).Descendants("Favorite")
                .Select(x => x.Attribute("name").Value + "=" + x.Attribute("address").Value));
        }

        /// <summary>Opens the favourites menu item on a row (-1: on the empty table) and fills FormFavorite (null: Cancel).</summary>
        static void UseMenu(FormMain oMain, int nRow, string sItem, string sName, string sNumber)
        {
            Table oTable = ConsoleHarness.Field<Table>(oMain, "m_oTableFavorite");
            if (nRow >= 0)
            {
                UserInput.PressRow(oTable, nRow, MouseButtons.Left);
                UserInput.PressRow(oTable, nRow, MouseButtons.Right);
            }
            else
            {
                UserInput.PressAt(oTable, new System.Drawing.Point(5, oTable.Height - 5), MouseButtons.Right, 1);
            }
            Assert.Same(ConsoleHarness.Field<ContextMenuStrip>(oMain, "m_cmFavorite"), oTable.ContextMenuStrip);
            UserInput.OnNextForm<FormFavorite>(sItem == "m_cmiFavoriteRemove" ? null : (Action<FormFavorite>)delegate (FormFavorite oForm)
            {
                if (sName == null)
                {
                    ConsoleHarness.Field<Button>(oForm, "m_btnCancel").PerformClick();
                    return;
                }
                ConsoleHarness.Field<TextBox>(oForm, "m_tbName").Text = sName;
                ConsoleHarness.Field<TextBox>(oForm, "m_tbPhoneNumber").Text = sNumber;
                ConsoleHarness.Field<Button>(oForm, "m_btnOk").PerformClick();
            });
            ToolStripItem oItem = ConsoleHarness.Field<ToolStripItem>(oMain, sItem);
            Assert.True(oItem.Enabled);
            oItem.PerformClick();
        }

        [Fact]
        public void AddedChangedAndRemovedFavoritesAreSavedAndShownAtTheNextLogin()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                FormMain oMain = oHarness.LogInToMain();
                UseMenu(oMain, -1, "m_cmiFavoriteAdd", "Kim desk", "2101");
                UseMenu(oMain, -1, "m_cmiFavoriteAdd", "No number", "");
                UseMenu(oMain, -1, "m_cmiFavoriteAdd", "Lee", "2102");
                UseMenu(oMain, -1, "m_cmiFavoriteAdd", null, null);
                Assert.Equal("Kim desk,No number,Lee", Names(oMain));

                UseMenu(oMain, 2, "m_cmiFavoriteModify", "Lee Jiwon", "2103");
                UseMenu(oMain, 0, "m_cmiFavoriteModify", null, null);
                UseMenu(oMain, 1, "m_cmiFavoriteRemove", null, null);
                Assert.Equal("Kim desk,Lee Jiwon", Names(oMain));
                Assert.Equal("Kim desk=2101,Lee Jiwon=2103", SavedFavorites());

                // logout and login again, as Program does: a new main window reads the saved list
                oMain.Close();
                oMain = oHarness.LogInToMain();
                Assert.Equal("Kim desk,Lee Jiwon", Names(oMain));
            }
        }

        [Theory]
        [InlineData(0, "call 1001: 2000 ringback 2101 ringing")]
        [InlineData(1, "")]
        public void DoubleClickOnAFavoriteDialsItsNumber(int nRow, string sCall)
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                File.WriteAllText(ConsoleHarness.StartupFile("FavoriteList.xml"), "<SELDALIO><Notify name=\"FavoriteList\">"
                    + "<Favorite id=\"1\" name=\"Kim desk\" address=\"2101\" desc=\"\" /><Favorite id=\"2\" name=\"No number\" address=\"\" desc=\"\" />"
                    + "</Notify></SELDALIO>");
                FormMain oMain = oHarness.LogInToMain();
                Table oTable = ConsoleHarness.Field<Table>(oMain, "m_oTableFavorite");

                UserInput.PressRow(oTable, nRow, MouseButtons.Left);
                UserInput.PressRow(oTable, nRow, MouseButtons.Left, 2);
                ConsoleHarness.Idle(500);

                string sCalls = string.Join("\n", oHarness.Server.Execute("list").Split('\n').Where(s => s.StartsWith("call ")));
                Assert.Equal(sCall, sCalls);
            }
        }

        [Fact]
        public void CallDroppedOnAFavoriteIsTransferredToIt()
        {
            using (ConsoleHarness oHarness = new ConsoleHarness())
            {
                File.WriteAllText(ConsoleHarness.StartupFile("FavoriteList.xml"), "<SELDALIO><Notify name=\"FavoriteList\">"
                    + "<Favorite id=\"1\" name=\"Lee\" address=\"2102\" desc=\"\" /></Notify></SELDALIO>");
                FormMain oMain = oHarness.LogInToMain();
                Table oTable = ConsoleHarness.Field<Table>(oMain, "m_oTableFavorite");
                oHarness.Server.Execute("call 2101 2000");
                oHarness.Server.Execute("answer 2000");
                Assert.Contains("call 1001: 2101 connected 2000 connected", oHarness.Server.Execute("list"));

                object oDragged = Activator.CreateInstance(typeof(FormMain).Assembly.GetType("SmartAttendantConsole.Data.CallNodeDragDropData"), 1001);
                System.Drawing.Point oPoint = oTable.PointToScreen(UserInput.RowPoint(oTable, 0));
                ConsoleHarness.Call(oMain, "m_oTableFavorite_DragDrop", oTable, new DragEventArgs(new DataObject(new ArrayList { oDragged }), 0, oPoint.X, oPoint.Y, DragDropEffects.Copy, DragDropEffects.Copy));

                ConsoleHarness.Pump(() => oHarness.Server.Execute("list").Contains("call 1001: 2101 ringback 2102 ringing"), 5000, "the transfer");
            }
        }
    }
}
