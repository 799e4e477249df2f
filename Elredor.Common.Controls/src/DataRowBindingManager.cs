/*
 * Keeps a named property of WinForms controls in step with a column of a DataRow, in both
 * directions. The constructor hooks Validating on the leaf controls under the container at that
 * moment; when such a control validates, its bound property is read by reflection and written into
 * the row column. In the other direction, each bound row's table RowChanged event triggers, on a
 * Commit action, a push of the row's values into every control bound to that row. Two dictionaries
 * index the same binding objects, one by control and one by row, and AddBinding, RemoveBinding and
 * RemoveAll keep them aligned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Reflection;

namespace Elredor.Common.Controls
{
    public class DataRowBindingManager
    {
        /// <summary>
        /// One binding: the control property named by control_property mirrors the column named by
        /// column of the row in data.
        /// </summary>
        private class DataRowBindingContext
        {
            public Control target_control;
            public DataRow data;
            public string column;
            public string control_property;

            public DataRowBindingContext(Control control, DataRow data, string column, string control_property)
            {
                this.data = data;
                this.target_control = control;
                this.column = column;
                this.control_property = control_property;
            }
        }


        /// <summary>
        /// A control has at most one binding here; AddBinding replaces any existing one.
        /// </summary>
        Dictionary<Control, DataRowBindingContext> controls_index;
        /// <summary>
        /// Reverse index used when a row commits, since one row can feed several controls.
        /// </summary>
        Dictionary<DataRow, List<DataRowBindingContext>> dataRow_bindings;

        public DataRowBindingManager(Control container)
        {
            controls_index = new Dictionary<Control, DataRowBindingContext>();
            dataRow_bindings = new Dictionary<DataRow, List<DataRowBindingContext>>();
            this.CaptureValidating(container);
        }

        public bool AddBinding(Control target_control, string control_property, DataRow data, string column)
        {
            bool ret = false;

            // The old binding must go first, because CreateBinding refuses a control that is
            // already in controls_index.
            if (controls_index.ContainsKey(target_control))
                this.RemoveBinding(target_control);

            ret = this.CreateBinding(target_control, control_property, data, column);

            return ret;
        }

        public bool RemoveAll()
        {
            // Only the indexes are cleared; the Validating and RowChanged handlers stay attached
            // but afterwards find no entries and do nothing.
            controls_index.Clear();
            dataRow_bindings.Clear();
            return true;
        }

        public void SetBindingValue(Control target_control, object value)
        {
            if(controls_index.ContainsKey(target_control))
            {
                DataRowBindingContext context = controls_index[target_control];
                context.data[context.column] = value;
                // AcceptChanges raises RowChanged with a Commit action, so Table_RowChanged then
                // refreshes every control bound to this row, this one included.
                context.data.AcceptChanges();
            }
        }

        public bool RemoveBinding(Control control)
        {
            bool ret = false;

            if (controls_index.ContainsKey(control))
            {
                DataRowBindingContext context = controls_index[control];
                DataRow data = context.data;
                if (dataRow_bindings.ContainsKey(data))
                {
                    List<DataRowBindingContext> bindings = dataRow_bindings[data];
                    // Matches are gathered first because removing from bindings inside its own
                    // foreach would throw.
                    List<DataRowBindingContext> elementoDaCancellare = new List<DataRowBindingContext>();
                    foreach (DataRowBindingContext c in bindings)
                    {
                        if (c.target_control == control)
                        {
                            elementoDaCancellare.Add(c);
                        }
                    }
                    foreach (DataRowBindingContext c in elementoDaCancellare)
                    {
                        bindings.Remove(c);
                    }
                    
                }
                // The row keeps its key in dataRow_bindings even when its list becomes empty.
                controls_index.Remove(control);
            }

            return ret;
        }

        private void CaptureValidating(Control container)
        {
            // Containers are recursed into and only controls without children are hooked; for a
            // Panel holding a TextBox, the TextBox gets the handler and the Panel does not.
            foreach (Control c in container.Controls)
            {
                if (c.Controls.Count > 0)
                {
                    this.CaptureValidating(c);
                }
                else
                {
                    // Every leaf is hooked whether bound or not; ProcessControlChange ignores
                    // controls absent from controls_index.
                    c.Validating += new CancelEventHandler(Target_control_Validating);
                }
            }
        }

        private bool CreateBinding(Control target_control, 
                              string control_property, 
                              DataRow data, 
                              string column)
        {
            bool ret = false;
            if (!controls_index.ContainsKey(target_control))
            {
                List<DataRowBindingContext> bindings = null;
                if (!dataRow_bindings.ContainsKey(data))
                {
                    bindings = new List<DataRowBindingContext>();
                    dataRow_bindings.Add(data, bindings);
                }
                else
                {
                    bindings = dataRow_bindings[data];
                }

                DataRowBindingContext context = new DataRowBindingContext(target_control, data, column, control_property);
                bindings.Add(context);
                // Subscribed once per table, however many of its rows' controls are bound.
                data.Table.RowChanged -= new DataRowChangeEventHandler(this.Table_RowChanged);
                data.Table.RowChanged += new DataRowChangeEventHandler(this.Table_RowChanged);
                controls_index.Add(target_control, context);
                // The control shows the row's current value as soon as it is bound.
                SendDataToControl(context);
                ret = true;
            }

            return ret;
        }

        private void SendDataToControl(DataRowBindingContext context)
        {
            Control target_control = context.target_control;
            object value = context.data[context.column];
            // The property is looked up by name on the control's runtime type, for example Text on
            // a TextBox.
            PropertyInfo pinfo = target_control.GetType().GetProperty(context.control_property);
            // A DBNull value or an unknown property name both fall back to ResetText instead of
            // setting the property.
            if (pinfo != null && value != DBNull.Value)
            {
                // String properties get Convert.ToString of the value, so an int 42 becomes "42";
                // other property types receive the raw value, which must already match the
                // property type.
                pinfo.SetValue(target_control, pinfo.PropertyType == typeof(string) ? Convert.ToString(value) : value, null);
            }
            else
            {
                target_control.ResetText();
            }
        }

        private void ProcessDataChange(DataRow data_row)
        {
            if (dataRow_bindings.ContainsKey(data_row))
            {
                List<DataRowBindingContext> bindings = dataRow_bindings[data_row];
                foreach (DataRowBindingContext c in bindings)
                {
                    this.SendDataToControl(c);
                }
            }
        }

        private void ProcessControlChange(Control target_control)
        {
            if (controls_index.ContainsKey(target_control))
            {
                DataRowBindingContext context = controls_index[target_control];
                PropertyInfo pinfo = target_control.GetType().GetProperty(context.control_property);
                if (pinfo != null)
                {
                    object value = pinfo.GetValue(target_control, null);
                    // No AcceptChanges here, so no Commit is raised; the row stays modified and
                    // the controls refresh only when the row is later committed.
                    context.data[context.column] = value;
                }
            }
        }

        void Target_control_Validating(object sender, CancelEventArgs e)
        {
            this.ProcessControlChange((Control)sender);
        }

        void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only Commit triggers a refresh, so plain edits written by ProcessControlChange do
            // not echo back into the controls.
            if (e.Action == DataRowAction.Commit)
            {
                // Detached rows are skipped, since they no longer belong to a table.
                if (e.Row != null && e.Row.RowState != DataRowState.Detached)
                {
                    this.ProcessDataChange(e.Row);
                }
            }            
        }
    }
}
