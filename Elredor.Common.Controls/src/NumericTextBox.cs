using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Elredor.Common.Controls
{
    [ToolboxItem(true)]
    public class NumericTextBox : TextBox
    {
        #region campos
        private char _decimalSeparator = '.';
        private char _negativeSign = '-';
        private int _numeroEnteros;
        private int _numeroDecimales;
        private double _valorNumerico;

        private System.ComponentModel.IContainer components;
        #endregion
        #region metodos
        public NumericTextBox()
        {
            InitializeComponent();
            TextAlign = HorizontalAlignment.Right;
            this.Multiline = false;
            this.Text = "0";
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            decimalSeparator = ci.NumberFormat.CurrencyDecimalSeparator[0];
        }
        #endregion

        #region propiedades
        public char decimalSeparator
        {
            get
            {
                return _decimalSeparator;
            }
            set
            {
                _decimalSeparator = value;
            }
        }

        public int numeroEnteros
        {
            get
            {
                return _numeroEnteros;
            }
            set
            {
                _numeroEnteros = value;
            }
        }

        public int numeroDecimales
        {
            get
            {
                return _numeroDecimales;
            }
            set
            {
                _numeroDecimales = value;
            }
        }

        [Bindable(true)]
        public object valorNumerico
        {
            get
            {
                return _valorNumerico;
            }
            set
            {
                if (value.Equals(System.DBNull.Value) || value.Equals(0))
                {
                    this.Text = "0";
                    _valorNumerico = 0;

                }

                else if (!value.Equals(_valorNumerico))
                {
                    _valorNumerico = System.Convert.ToDouble(value);
                    this.Text = System.Convert.ToString(_valorNumerico);
                }
            }
        }
        #endregion

        #region eventos
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool mitadPintado = false;
            //para no tener que redibujar 2 veces me creo dos var aux como String.Empty
            //que contendran los valores de los extremos por separados que habra
            //que pintar como texto si se introduce un valor en medio
            //(no al principio o al final) del campo de texto        
            string izquierdaPulsar = string.Empty;
            string derechaPulsar = string.Empty;

            base.OnKeyPress(e);
            string keypressed = e.KeyChar.ToString();

            //no admitir el intro
            if (e.KeyChar == 13)
            {
                Control ctrl = this;

                if (ctrl.Tag != null)
                {
                    try
                    {
                        ctrl = (Control)ctrl.Tag;
                        ctrl.Focus();
                    }
                    catch (SystemException)
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
                return;
            }
            //si hay texto seleccionado guardo en auxiliares por si quiero redibujar
            if (this.SelectedText != string.Empty)
            {
                izquierdaPulsar = this.Text.Substring(0, this.SelectionStart);
                derechaPulsar = this.Text.Substring(this.SelectionStart + this.SelectionLength,
                    this.Text.Length - this.SelectionStart - this.SelectionLength);
                mitadPintado = derechaPulsar.IndexOf(decimalSeparator, 0) != -1;
                this.Text = this.Text.Remove(this.SelectionStart,
                                                      this.SelectionLength);
            }
            
            else
            {
                if (this.SelectionStart != this.Text.Length )
                {
                izquierdaPulsar = this.Text.Substring(0, this.SelectionStart);
                derechaPulsar = this.Text.Substring(this.SelectionStart + this.SelectionLength,
                    this.Text.Length - this.SelectionStart - this.SelectionLength);
                mitadPintado = derechaPulsar.IndexOf(decimalSeparator, 0) != -1;
                }
            }
//---controlo si es un numero comprueo que hay una coma en el texto del TexBox
//si es asi compruebo que se estan respetando los decimales                   
//si no se estan respetando los decimales me lo pinta
//sino controlo que no este excedida el numero de enteros permitidos y me lo pinta
            if (char.IsDigit(e.KeyChar)) // si el char es un digito (0,1,2...)
            {
                if (YaHabiaComas())//si hubiera comas en el texto
                {
                    if (numeroDecimalesEscritos() == numeroDecimales && !mitadPintado)
                    {
                        e.Handled = true;
                        return;
                    }
                    else if (mitadPintado && numeroEnterosEscritos() == numeroEnteros)
                    {
                        e.Handled = true;
                        return;
                    }
                    else if (!string.IsNullOrEmpty(izquierdaPulsar))
                    {
                        Text = izquierdaPulsar + e.KeyChar + derechaPulsar;
                        SelectionStart = (izquierdaPulsar + e.KeyChar).Length;
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    if (numeroEnterosEscritos() == numeroEnteros)
                    {
                        e.Handled = true;
                        return;
                    }
                    else if (!string.IsNullOrEmpty(izquierdaPulsar))
                    {
                        Text = izquierdaPulsar + e.KeyChar + derechaPulsar;
                        SelectionStart = (izquierdaPulsar + e.KeyChar).Length;
                        e.Handled = true;
                        return;
                    }
                }
            }
            else if (keypressed.Equals(decimalSeparator.ToString())) // el caracter es el separador decimal
            {
                if (YaHabiaComas())
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.KeyChar == 8) //el caracter es atrás
            {
                return;
            }
            else if (e.KeyChar == '.')
            {
                if (YaHabiaComas())
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    e.KeyChar = decimalSeparator;
                    return;
                }
            }
            else if (e.KeyChar == '-')// el caracter es negativo
            {
                if (YaHabiaNegativo())
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    if (this.Text.Trim().Length > 0)
                    {
                        if ((this.Text.Trim() == this.SelectedText.Trim() || this.SelectionStart == 0))
                        {
                            e.KeyChar = '-';
                            return;
                        }
                        e.Handled = true;
                        return;
                    }
                    e.KeyChar = '-';
                    return;
                }
            }
            else // el caracter no tiene nada que ver, con lo que se ignora
            {
                e.Handled = true;
                return;
            }
        }
        #endregion
        #region metodos auxiliares
        public bool YaHabiaComas()
        {
            return this.Text.IndexOf(decimalSeparator, 0) != -1;
        }
        public bool YaHabiaNegativo()
        {
            return this.Text.IndexOf('-', 0) != -1;
        }
        public int numeroEnterosEscritos()//si no existe la coma el valor será la longitud
        {
            if (!YaHabiaComas())
            {
                return this.Text.Length;
            }
            else
            {
                string[] auxSplit = this.Text.Split(decimalSeparator);
                return auxSplit[0].Length;
            }
        }
        public int numeroDecimalesEscritos()
        {
            if (!YaHabiaComas())
            {
                return 0;
            }
            else
            {
                string[] auxSplit = this.Text.Split(decimalSeparator);
                return auxSplit[1].Length;
            }
        }
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Required method for Designer support - do not edit
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
