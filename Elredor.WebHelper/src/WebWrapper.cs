using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Elredor.WebHelper
{
    /// <summary>
    /// HTTP actions; the names that each caller uses for the same action are one value.
    /// </summary>
    public enum Acciones
    {
        get, post, head, delete,
        GETSYNC = get,
        POST = post
    }

    public enum ContentType
    {
        Any, TextXml, APPLICATION_X_WWW_FORM_URLENCODED
    }

    /// <summary>
    /// State of a request; the names that each caller uses for the same state are one value.
    /// </summary>
    public enum EstadoPeticion
    {
        EnCurso,
        Finalizado,
        Finalizada = Finalizado,
        ConError,
        Error = ConError,
        TERMINADO_CON_ERRORES = ConError
    }

    /// <summary>
    /// What OnCambioPeticion reports: the progress, or at the end the response (or the error) and
    /// the object the caller handed in as the requester.
    /// </summary>
    public class ArgumentoProgresoPeticionWebService : EventArgs
    {
        public EstadoPeticion Estado { get; set; }
        public bool IsAllDone { get; set; }
        public int Porcentaje { get; set; }
        public Stream Resultado { get; set; }
        public Exception ErrorInf { get; set; }
        public object Pedidor { get; set; }
    }

    /// <summary>
    /// Requests to a web service at a base URL, in the background or not, through HttpWebRequest.
    /// </summary>
    public class WebWrapper
    {
        private readonly string baseUrl;

        public event EventHandler<ArgumentoProgresoPeticionWebService> OnCambioPeticion;

        public WebWrapper(string baseUrl)
        {
            this.baseUrl = baseUrl;
        }

        /// <summary>
        /// Requests the resource in the background; the parameters go in the query string, or as
        /// a form body for post. The event then carries the response.
        /// </summary>
        public void InvocarAsincrono(Acciones accion, string recurso, string parametros, object datos, ContentType contentType, object pedidor)
        {
            string url = baseUrl.TrimEnd('/') + "/" + recurso.TrimStart('/');
            if (accion != Acciones.post && !string.IsNullOrEmpty(parametros)) url += "?" + parametros;
            EnSegundoPlano(delegate
            {
                ArgumentoProgresoPeticionWebService argumento = new ArgumentoProgresoPeticionWebService { Pedidor = pedidor, IsAllDone = true };
                try
                {
                    HttpWebRequest peticion = CrearPeticion(new Uri(url), accion);
                    if (contentType != ContentType.Any) peticion.Accept = TipoMime(contentType);
                    if (accion == Acciones.post)
                    {
                        byte[] cuerpo = Encoding.UTF8.GetBytes(parametros ?? string.Empty);
                        peticion.ContentType = TipoMime(ContentType.APPLICATION_X_WWW_FORM_URLENCODED);
                        using (Stream salida = peticion.GetRequestStream()) salida.Write(cuerpo, 0, cuerpo.Length);
                    }
                    MemoryStream resultado = new MemoryStream();
                    Copiar(peticion, resultado, null);
                    resultado.Position = 0;
                    argumento.Resultado = resultado;
                    argumento.Estado = EstadoPeticion.Finalizado;
                }
                catch (Exception ex)
                {
                    argumento.ErrorInf = ex;
                    argumento.Estado = EstadoPeticion.ConError;
                }
                Notificar(argumento);
            });
        }

        /// <summary>
        /// Writes the response into the stream; a failed request throws.
        /// </summary>
        public void InvocarSincrono(Uri uri, Acciones accion, Stream resultado)
        {
            Copiar(CrearPeticion(uri, accion), resultado, null);
        }

        /// <summary>
        /// Downloads into the stream in the background, reporting the percentage done and at the end
        /// that stream as the result.
        /// </summary>
        public void DescargarFichero(Uri uri, Stream destino, object pedidor)
        {
            EnSegundoPlano(delegate
            {
                ArgumentoProgresoPeticionWebService argumento = new ArgumentoProgresoPeticionWebService { Pedidor = pedidor, IsAllDone = true, Resultado = destino };
                try
                {
                    Copiar(CrearPeticion(uri, Acciones.get), destino, porcentaje =>
                        Notificar(new ArgumentoProgresoPeticionWebService { Estado = EstadoPeticion.EnCurso, Pedidor = pedidor, Porcentaje = porcentaje }));
                    argumento.Estado = EstadoPeticion.Finalizado;
                    argumento.Porcentaje = 100;
                }
                catch (Exception ex)
                {
                    argumento.ErrorInf = ex;
                    argumento.Estado = EstadoPeticion.ConError;
                }
                Notificar(argumento);
            });
        }

        /// <summary>
        /// Runs the request on a thread of its own: it blocks on the network, and the provider
        /// itself needs pool threads to complete it.
        /// </summary>
        private static void EnSegundoPlano(ThreadStart trabajo)
        {
            new Thread(trabajo) { IsBackground = true }.Start();
        }

        private static HttpWebRequest CrearPeticion(Uri uri, Acciones accion)
        {
            HttpWebRequest peticion = (HttpWebRequest)WebRequest.Create(uri);
            peticion.Method = accion.ToString().ToUpperInvariant();
            return peticion;
        }

        /// <summary>
        /// Copies the response into the stream, handing the percentage read after each block to
        /// progreso where one is given.
        /// </summary>
        private static void Copiar(HttpWebRequest peticion, Stream destino, Action<int> progreso)
        {
            using (WebResponse respuesta = peticion.GetResponse())
            using (Stream origen = respuesta.GetResponseStream())
            {
                byte[] bloque = new byte[8192];
                long leidos = 0;
                int n;
                while ((n = origen.Read(bloque, 0, bloque.Length)) > 0)
                {
                    destino.Write(bloque, 0, n);
                    leidos += n;
                    if (progreso != null && respuesta.ContentLength > 0) progreso((int)(leidos * 100 / respuesta.ContentLength));
                }
            }
        }

        private void Notificar(ArgumentoProgresoPeticionWebService argumento)
        {
            EventHandler<ArgumentoProgresoPeticionWebService> manejador = OnCambioPeticion;
            if (manejador != null) manejador(this, argumento);
        }

        private static string TipoMime(ContentType contentType)
        {
            return contentType == ContentType.TextXml ? "text/xml" : "application/x-www-form-urlencoded";
        }
    }
}
