using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Elredor.Common.Controls
{
    public class SubcuentaTextBox : TextBox
    {
        public delegate void LostFocusSubcuentaEventHandler(object sender, DataRow filaSubcuenta, decimal saldo);
        public LostFocusSubcuentaEventHandler LostFocusSubcuenta;

        public delegate void TeclaMasEventHandler(object sender);
        public TeclaMasEventHandler TeclaMas;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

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
            components = new Container();
        }
        #endregion

        public SubcuentaTextBox()
        {
            InitializeComponent();
        }

        private bool m_CaracterValido;

        private int _NivelDesglose;
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.OemPeriod:
                case Keys.Decimal:
                    m_CaracterValido = this.Text.IndexOf(".", StringComparison.CurrentCulture) == -1;
                    break;

                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                case Keys.Back:
                case Keys.Delete:
                case Keys.Tab:

                    m_CaracterValido = true;
                    break;
                default:
                    m_CaracterValido = false;
                    break;
            }
            base.OnKeyDown(e);
        }
        private void TextBoxSubcuentas_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.OemPeriod:
                case Keys.Decimal:
                    m_CaracterValido = this.Text.IndexOf(".", StringComparison.CurrentCulture) == -1;
                    break;

                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                case Keys.Back:
                case Keys.Delete:
                case Keys.Tab:
                case Keys.Return:
                    m_CaracterValido = true;
                    break;
                default:
                    m_CaracterValido = false;
                    break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!m_CaracterValido)
                e.Handled = true;

            base.OnKeyPress(e);
        }

        private void TextBoxSubcuentas_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!m_CaracterValido)
                e.Handled = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            int indexPoint = this.Text.IndexOf(".", StringComparison.CurrentCulture);
            if (indexPoint != -1) //El separador esta
            {
                int numACompletar = MaxLength - (this.Text.Length - 1);
                string ceros = "";
                for (int i = 0; i < (numACompletar); i++)
                {
                    ceros = ceros + "0";
                }
                this.Text = this.Text.Replace(".", ceros);
            }
            base.OnLeave(e);
        }

        private void TextBoxSubcuentas_Leave(object sender, EventArgs e)
        {
            Control llamador = (Control)sender;

            if (llamador == null)
                return;

            int indexPoint = this.Text.IndexOf(".", StringComparison.CurrentCulture);
            if (indexPoint != -1) //El separador esta
            {
                int numACompletar = MaxLength - (this.Text.Length - 1);
                string ceros = "";
                for (int i = 0; i < (numACompletar); i++)
                {
                    ceros = ceros + "0";
                }
                this.Text = this.Text.Replace(".", ceros);
            }
        }

        public int NivelDesglose
        {
            get
            {
                return _NivelDesglose;
            }
            set
            {
                _NivelDesglose = value;
                this.MaxLength = value;
            }
        }
    }
}
