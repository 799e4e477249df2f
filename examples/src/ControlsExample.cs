/*
 * Builds one WinForms window that shows several of the common controls and blocks in
 * Application.Run until it closes. The tab control gets pages in two named groups, and a button
 * switches which group's headers show. A SlaveDataGrid is attached under a search box. Two text
 * boxes are bound through DataRowBindingManager to the same DataRow, so both show its one NOMBRE
 * value. An optional seconds argument starts a timer that closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elredor.Common.Controls;

namespace Examples
{
    /// <summary>
    /// controles [seconds]: one window with GenericTabs holding pages of two groups (one of them a
    /// screen that takes part through INavegable), a NumericTextBox, a SubcuentaTextBox, a
    /// SlaveDataGrid under a text box and two text boxes bound to one row; closes itself after the
    /// seconds given.
    /// </summary>
    static class ControlsExample
    {
        /// <summary>
        /// A label that satisfies INavegable with fixed answers: both tab hooks return true, the
        /// title bar is the label's own Text, and the other members do nothing.
        /// </summary>
        private class Pantalla : Label, INavegable
        {
            public bool InitTab(GenericTabs genericTabs) { return true; }
            public bool CloseTab(GenericTabs genericTabs) { return true; }
            public void RibbonButton_Click(object sender, EventArgs e) { }
            public string getTitleBar() { return Text; }
            public void refreshContent() { }
        }

        public static void Run(string[] args)
        {
            Form form = new Form { Text = "Elredor common controls", Size = new Size(640, 420) };

            GenericTabs tabs = new GenericTabs { Location = new Point(10, 10), Size = new Size(300, 200) };
            tabs.addTab("ventas", new Label { Text = "Facturas emitidas" });
            tabs.addTab("compras", new Label { Text = "Facturas recibidas" });
            // Second page under "ventas", so that group holds two pages; this one takes part
            // through INavegable.
            tabs.addTab("ventas", new Pantalla { Text = "Clientes (INavegable)" });
            // Starts with the "ventas" group named; the Grupo button calls the same method with
            // "compras".
            tabs.SetTabsHeadersVisible("ventas");
            Button grupo = new Button { Text = "Grupo compras", Location = new Point(10, 215), Width = 120 };
            grupo.Click += (sender, e) => tabs.SetTabsHeadersVisible("compras");

            NumericTextBox importe = new NumericTextBox { Location = new Point(330, 10), numeroEnteros = 6, numeroDecimales = 2 };
            SubcuentaTextBox subcuenta = new SubcuentaTextBox { Location = new Point(330, 40), NivelDesglose = 10, Text = "43." };

            // Source rows for the SlaveDataGrid: two codes begin with 43 and one with 40, and
            // "CODIGO" is also the column named when the search box is attached as master.
            DataTable cuentas = new DataTable();
            cuentas.Columns.Add("CODIGO");
            cuentas.Columns.Add("TITULO");
            cuentas.Rows.Add("4300000001", "Cliente uno");
            cuentas.Rows.Add("4300000002", "Cliente dos");
            cuentas.Rows.Add("4000000001", "Proveedor");
            TextBox buscar = new TextBox { Name = "buscar", Location = new Point(330, 70), Width = 280 };
            SlaveDataGrid lista = new SlaveDataGrid("lista", new[] { "CODIGO", "TITULO" }, new[] { "CODIGO", "TITULO" }, cuentas);
            lista.AddMaster(buscar, new Rectangle(330, 92, 280, 100), "CODIGO");
            lista.ShowAllRowsOnEmptyControl = true;

            DataTable clientes = new DataTable();
            clientes.Columns.Add("NOMBRE");
            // Rows.Add returns the new row, which is kept so that the Confirmar handler and both
            // bindings work on this same DataRow instance.
            DataRow cliente = clientes.Rows.Add("Ana");
            TextBox nombre = new TextBox { Location = new Point(10, 260) }, copia = new TextBox { Location = new Point(130, 260), ReadOnly = true };
            Button confirmar = new Button { Text = "Confirmar", Location = new Point(250, 258) };
            // AcceptChanges makes the row's current values its original ones and sets its RowState
            // to Unchanged.
            confirmar.Click += (sender, e) => cliente.AcceptChanges();

            form.Controls.AddRange(new Control[] { tabs, grupo, importe, subcuenta, buscar, nombre, copia, confirmar });
            DataRowBindingManager enlaces = new DataRowBindingManager(form);
            // Both bindings name the same row and column, so nombre (editable) and copia
            // (ReadOnly) refer to one value.
            enlaces.AddBinding(nombre, "Text", cliente, "NOMBRE");
            enlaces.AddBinding(copia, "Text", cliente, "NOMBRE");

            // The optional first argument is in seconds, e.g. "5" gives an Interval of 5000 ms; a
            // non-number makes int.Parse throw, and "0" gives an Interval the WinForms Timer
            // rejects.
            if (args.Length > 0)
            {
                Timer cierre = new Timer { Interval = int.Parse(args[0]) * 1000 };
                cierre.Tick += (sender, e) => form.Close();
                cierre.Start();
            }
            // Blocks until the form closes, either by the user or by the timer's Tick.
            Application.Run(form);
        }
    }
}
