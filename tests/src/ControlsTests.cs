/*
 * Drives WinForms controls without a user. Raise calls a control's protected On... handler by
 * reflection. Type feeds a key through OnKeyPress and inserts the character at the caret unless
 * the handler marked it handled, standing in for the text box's own insertion. The tests cover
 * grouped tab pages, typed numbers and subaccount codes, a drop-down grid tied to a master text
 * box, and row bindings. Only the grid test needs a shown form and an X server with xdotool,
 * because it sends real key events.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using Elredor.Common.Controls;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        /// <summary>A screen handed to the tabs, which may veto its own page.</summary>
        private class Pantalla : UserControl, INavegable
        {
            /// <summary>
            /// InitTab answers with Acepta, so a page can be refused; addTab then returns -1 and
            /// adds nothing.
            /// </summary>
            public bool Acepta = true;
            public bool InitTab(GenericTabs genericTabs) { return Acepta; }
            public bool CloseTab(GenericTabs genericTabs) { return true; }
            public void RibbonButton_Click(object sender, EventArgs e) { }
            public string getTitleBar() { return "Pantalla"; }
            public void refreshContent() { }
        }

        /// <summary>Runs a control's own protected handler, as WinForms does on that event.</summary>
        private static void Raise(Control control, string handler, EventArgs e)
        {
            Type type = control.GetType();
            MethodInfo method = null;
            // Walks from the control's own type toward Object, because reflection does not report
            // a base class's private methods, and matches the exact runtime type of the event
            // args. If no type has the handler, type ends as null and the next lookup throws.
            while (method == null) { method = type.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null); type = type.BaseType; }
            method.Invoke(control, new object[] { e });
        }

        /// <summary>Types a key: its handler runs and, unless it handled the key, the character lands at the caret.</summary>
        private static void Type(TextBox box, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            Raise(box, "OnKeyPress", e);
            // SelectedText replaces any selection, inserts at the caret and leaves the caret after
            // the text, so successive calls type from left to right.
            if (!e.Handled) box.SelectedText = e.KeyChar.ToString();
        }

        [Fact]
        public void TabsInsertPagesByGroupShowOneGroupAndLogVisits()
        {
            GenericTabs tabs = new GenericTabs();
            Assert.Equal(0, tabs.addTab("ventas", new Label()));
            Assert.Equal(1, tabs.addTab("compras", new Label()));
            // A second ventas page goes in after the first one, at index 1, and pushes compras to
            // index 2. Each page's Tag holds its group.
            Assert.Equal(1, tabs.addTab("ventas", new Pantalla()));
            Assert.Equal(-1, tabs.addTab("ventas", new Pantalla { Acepta = false }));
            Assert.Equal(3, tabs.TabPages.Count);
            Assert.Equal("compras", tabs.TabPages[2].Tag);

            tabs.SetTabsHeadersVisible("ventas");
            Assert.True(tabs.TabPages[0].TabVisible);
            Assert.False(tabs.TabPages[2].TabVisible);
            Assert.Same(tabs.TabPages[1], tabs.SelectedTab);

            tabs.SelectedTab = tabs.TabPages[0];
            // With no group given, the last visited page is 0, which was just selected. The
            // compras group still remembers its page at index 2, and only the selected page is
            // Visible.
            Assert.Equal(0, tabs.getLastTabVisited());
            Assert.Equal(2, tabs.getLastTabVisited("compras"));
            Assert.True(tabs.TabPages[0].Visible);
            Assert.False(tabs.TabPages[1].Visible);

            // Index 7 is past the end and is expected to remove nothing. That leaves two pages,
            // with compras moved down to index 1.
            tabs.delTab(0);
            tabs.delTab(7);
            Assert.Equal(2, tabs.TabPages.Count);
            Assert.Equal(1, tabs.getLastTabVisited("compras"));
            // A page of no group, the newest visited, is passed over.
            tabs.addTab(null, new Label());
            Assert.Equal(1, tabs.getLastTabVisited("compras"));
        }

        [Fact]
        public void NumericTextBoxKeepsOneSeparatorAndItsDigitLimits()
        {
            NumericTextBox box = new NumericTextBox { decimalSeparator = ',', numeroEnteros = 3, numeroDecimales = 2, Text = "" };
            // Traced: 1, 2 and 3 fill the three whole digits and 4 and 5 are refused. The dot
            // lands as a comma, 6 and 7 fill both decimals, and the second comma, 8, x and - are
            // refused, giving 123,67.
            foreach (char key in "12345.6,78x-") Type(box, key);

            Assert.Equal("123,67", box.Text);
            // Before the comma the whole part keeps its limit.
            box.SelectionStart = 1;
            Type(box, '9');
            Assert.Equal("123,67", box.Text);
            // A digit typed inside the number leaves the caret after it.
            box.Text = "12";
            // From 12 with the caret at 1, the 5 goes between the digits to give 152 and the caret
            // stays after it. The comma then splits the text into 15,2.
            box.SelectionStart = 1;
            Type(box, '5');
            Type(box, ',');
            Assert.Equal("15,2", box.Text);
            // Where the culture's separator is the dot, the dot is kept and the comma refused.
            NumericTextBox punto = new NumericTextBox { decimalSeparator = '.', numeroEnteros = 3, numeroDecimales = 2, Text = "" };
            foreach (char key in "1,5.2") Type(punto, key);
            Assert.Equal("15.2", punto.Text);
            Type(box, '\b');
            box.Text = "";
            Type(box, '-');
            Type(box, '-');
            Assert.Equal("-", box.Text);
        }

        [Fact]
        public void SubcuentaTextBoxExpandsThePointToZerosOnLeave()
        {
            // KeyDown is raised before KeyPress, as WinForms does, and the letter a is refused.
            // (char)('0' + key - Keys.D0) gives the digit of a D key, for example 4 for D4. On
            // leave, the point in 43.1 becomes the zeros that bring the code to ten digits: 43,
            // then seven zeros, then 1.
            SubcuentaTextBox box = new SubcuentaTextBox { NivelDesglose = 10 };
            Raise(box, "OnKeyDown", new KeyEventArgs(Keys.A));
            Type(box, 'a');
            foreach (Keys key in new[] { Keys.D4, Keys.D3, Keys.OemPeriod, Keys.D1 })
            {
                Raise(box, "OnKeyDown", new KeyEventArgs(key));
                Type(box, key == Keys.OemPeriod ? '.' : (char)('0' + key - Keys.D0));
            }
            Raise(box, "OnLeave", EventArgs.Empty);

            Assert.Equal("4300000001", box.Text);
        }

        [Fact]
        public void SlaveGridOpensUnderTheFocusedMasterAndCopiesTheChosenRowBack()
        {
            DataTable cuentas = new DataTable();
            cuentas.Columns.Add("CODIGO");
            cuentas.Columns.Add("TITULO");
            cuentas.Rows.Add("4300000001", "Cliente uno");
            cuentas.Rows.Add("4300000002", "Cliente dos");
            cuentas.Rows.Add("4000000001", "Proveedor");
            cuentas.Rows.Add(null, "Sin codigo");
            using (Form form = new Form { Size = new Size(400, 300) })
            {
                TextBox master = new TextBox { Name = "cuenta" };
                SlaveDataGrid grid = new SlaveDataGrid("lista", new[] { "CODIGO", "TITULO" }, new[] { "CODIGO", "TITULO" }, cuentas);
                form.Controls.Add(master);
                grid.AddMaster(master, new Rectangle(0, 25, 380, 200), "CODIGO");
                bool matched = false;
                grid.SlaveGridMatch += (sender, control) => matched = control == master;
                grid.ShowAllRowsOnEmptyControl = true;
                // The form is shown so that Focus can succeed, because a control that is not
                // visible cannot take focus.
                form.Show();
                Assert.True(master.Focus());

                // A full code alone keeps the grid hidden. An empty master shows all four rows,
                // including the one without a code, because ShowAllRowsOnEmptyControl is set.
                master.Text = "4000000001";
                Assert.False(grid.Visible);
                // Emptied, the master shows every row.
                master.Text = "";
                Assert.True(grid.Visible);
                Assert.Equal(4, ((DataView)grid.DataSource).Count);
                // The one row found by its title has no code: the grid stays open to pick it.
                master.Text = "Sin c";
                Assert.True(grid.Visible);
                // The prefix 43 matches two rows. The grid opens at the rectangle given to
                // AddMaster, and the focus stays in the master.
                master.Text = "43";
                Assert.True(grid.Visible);
                Assert.True(master.Focused);
                Assert.Equal(new Point(0, 25), grid.Location);
                Assert.Equal(2, ((DataView)grid.DataSource).Count);

                // Down then Return in the master, as key events of the X server (the pointer over the
                // master, which the server hands them to): Down moves from the first row to the second.
                Point point = master.PointToScreen(new Point(5, 5));
                Process.Start("xdotool", string.Format("mousemove --sync {0} {1} key Down Return", point.X, point.Y)).WaitForExit();
                // Messages are pumped for up to 100 rounds of 20 ms, about two seconds, until the
                // grid closes. Return is expected to copy the second row's code into the master
                // and raise SlaveGridMatch for it.
                for (int i = 0; i < 100 && grid.Visible; i++) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.Equal("4300000002", master.Text);
                Assert.True(matched);
                Assert.False(grid.Visible);
            }
        }

        [Fact]
        public void BoundControlsWriteTheirEditsAndShowCommittedChanges()
        {
            DataTable tabla = new DataTable();
            tabla.Columns.Add("NOMBRE");
            tabla.Columns.Add("IMPORTE", typeof(decimal));
            DataRow fila = tabla.Rows.Add("Ana", 12.5m);
            Panel panel = new Panel();
            TextBox uno = new TextBox(), dos = new TextBox(), texto = new TextBox();
            NumericTextBox importe = new NumericTextBox();
            panel.Controls.Add(uno);
            panel.Controls.Add(dos);
            DataRowBindingManager manager = new DataRowBindingManager(panel);
            // A number shows in a text property, and in the numeric box's own value.
            Assert.True(manager.AddBinding(texto, "Text", fila, "IMPORTE"));
            Assert.True(manager.AddBinding(importe, "valorNumerico", fila, "IMPORTE"));
            Assert.Equal(12.5m.ToString(), texto.Text);
            Assert.Equal(12.5, importe.valorNumerico);
            Assert.Equal(12.5.ToString(), importe.Text);
            Assert.True(manager.AddBinding(uno, "Text", fila, "NOMBRE"));
            Assert.True(manager.AddBinding(dos, "Text", fila, "NOMBRE"));
            Assert.Equal("Ana", dos.Text);

            uno.Text = "Eva";
            // Validating writes the edit into the row. dos, which is bound to the same column,
            // keeps showing Ana until AcceptChanges commits the edit, and SetBindingValue through
            // dos then reaches uno.
            Raise(uno, "OnValidating", new CancelEventArgs());
            Assert.Equal("Eva", fila["NOMBRE"]);
            Assert.Equal("Ana", dos.Text);

            fila.AcceptChanges();
            Assert.Equal("Eva", dos.Text);
            manager.SetBindingValue(dos, "Luz");
            Assert.Equal("Luz", uno.Text);
        }
    }
}
