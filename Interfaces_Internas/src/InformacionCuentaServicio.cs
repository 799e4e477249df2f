/*
 * Mutable holder for service account data: a domain id, an account id, a user and password pair,
 * an internal user and password pair, and a document URI. Only the internal pair gets a value on
 * construction, the guest constants.
 */
using System;

namespace Interfaces_Internas
{
    public class InformacionCuentaServicio
    {
        #region Propiedades
        /// <summary>
        /// Declared static readonly rather than const, so referencing assemblies read the value at
        /// run time instead of compiling it in.
        /// </summary>
        public static readonly String USUARIO_INVITADO = "Invitado";
        public static readonly String CLAVE_INVITADO = "Invitado";

        private int idDominioCE;
        /// <summary>
        /// Not set by the constructor, so it stays 0 until assigned.
        /// </summary>
        public int IdDominioCE
        {
            get { return idDominioCE; }
            set { idDominioCE = value; }
        }

        private String id_cuenta;
        public String Id_cuenta
        {
            get { return id_cuenta; }
            set { id_cuenta = value; }
        }

        /// <summary>
        /// Usuario and Clave stay null until assigned, unlike the internal pair.
        /// </summary>
        private String usuario;
        public String Usuario
        {
            get { return usuario; }
            set { usuario = value; }
        }

        private String clave;
        public String Clave
        {
	        get { return clave;}
	        set { clave = value;}
        }

        private String usuario_interno;
        public String Usuario_interno
        {
            get { return usuario_interno; }
            set { usuario_interno = value; }
        }
        
        private String clave_interna;
        public String Clave_interna
        {
            get { return clave_interna; }
            set { clave_interna = value; }
        }

        /// <summary>
        /// Null until assigned; no format check is made on set.
        /// </summary>
        private String uriDocs;
        public String UriDocs
        {
            get { return uriDocs; }
            set { uriDocs = value; }
        }
        #endregion

        #region Constructores
        public InformacionCuentaServicio()
        {
            // A new instance starts with guest internal credentials, which the setters can
            // overwrite later.
            usuario_interno = USUARIO_INVITADO;
            clave_interna = CLAVE_INVITADO;
        }
        #endregion
    }
}
